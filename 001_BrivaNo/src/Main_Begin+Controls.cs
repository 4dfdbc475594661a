/*
 * Configures the main form's DevExpress menu and toolbar items, setting their captions, ids,
 * icons, visibility and nested links, and attaching click handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrivaNo;
using System.Data.SqlClient;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraTab;

namespace BrivaNo
{
	public partial class Main_Begin : Communication.PositionLoader.LoadXtraForm
	{
		#region InitializeComponentPart3
		
		/// <summary>
		/// The three save buttons start disabled, and Save and Close reuses the Save handler.
		/// </summary>
		private void InitializeComponentPart3()
		{
			barButtonItem_MBTBDE_NewUSBcont.DefaultString = "USB Storages";
			barButtonItem_MBTBDE_NewUSBcont.Id = 95;
			barButtonItem_MBTBDE_NewUSBcont.ImageIndex = 17;
			barButtonItem_MBTBDE_NewUSBcont.Name = "barButtonItem_MBTBDE_NewUSBcont";
			barButtonItem_MBTBDE_NewUSBcont.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			barButtonItem_MBMD_USB2.Caption = "USB 2.0 Controller";
			barButtonItem_MBMD_USB2.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			barButtonItem_MBMD_USB2.DefaultString = "USB 2.0 Controller";
			barButtonItem_MBMD_USB2.Id = 384;
			barButtonItem_MBMD_USB2.ImageIndex = 17;
			barButtonItem_MBMD_USB2.Name = "barButtonItem_MBMD_USB2";
			barButtonItem_MBMD_USB2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItem_MBTBDE_NewPCMCIAadap.Caption = "PCMCIA Adapter";
			barButtonItem_MBTBDE_NewPCMCIAadap.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			barButtonItem_MBTBDE_NewPCMCIAadap.DefaultString = "PCMCIA Adapter";
			barButtonItem_MBTBDE_NewPCMCIAadap.Id = 97;
			barButtonItem_MBTBDE_NewPCMCIAadap.ImageIndex = 12;
			barButtonItem_MBTBDE_NewPCMCIAadap.Name = "barButtonItem_MBTBDE_NewPCMCIAadap";
			barButtonItem_MBTBDE_NewPCMCIAadap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			barButtonItem_MBTBPRI_NewPrinter.Caption = "Printer";
			barButtonItem_MBTBPRI_NewPrinter.CategoryGuid = new System.Guid("3720e913-95b6-4e2a-b127-3d23959c30b6");
			barButtonItem_MBTBPRI_NewPrinter.DefaultString = "Printer";
			barButtonItem_MBTBPRI_NewPrinter.Hint = "New Printer";
			barButtonItem_MBTBPRI_NewPrinter.Id = 100;
			barButtonItem_MBTBPRI_NewPrinter.ImageIndex = 43;
			barButtonItem_MBTBPRI_NewPrinter.Name = "barButtonItem_MBTBPRI_NewPrinter";
			barButtonItem_MBTBPRI_NewPrinter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItemNewPrinterFilter_ItemClick);
			barButtonItem_MBTBQ_NewQuarantines.Caption = "Quarantine";
			barButtonItem_MBTBQ_NewQuarantines.CategoryGuid = new System.Guid("e0b27a2d-d276-443e-be26-111abadff4a8");
			barButtonItem_MBTBQ_NewQuarantines.DefaultString = "Quarantine";
			barButtonItem_MBTBQ_NewQuarantines.Hint = "New Quarantine";
			barButtonItem_MBTBQ_NewQuarantines.Id = 115;
			barButtonItem_MBTBQ_NewQuarantines.ImageIndex = 13;
			barButtonItem_MBTBQ_NewQuarantines.Name = "barButtonItem_MBTBQ_NewQuarantines";
			barButtonItem_MBTBQ_NewQuarantines.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBTBQ_NewQuarantines_ItemClick);
			barButtonItem_MBTBRG_NewGroup.Caption = "Rule Group";
			barButtonItem_MBTBRG_NewGroup.CategoryGuid = new System.Guid("08b3532a-9018-40ea-9ab3-a2e74e8694f7");
			barButtonItem_MBTBRG_NewGroup.DefaultString = "Rule Group";
			barButtonItem_MBTBRG_NewGroup.Hint = "New Rule Group";
			barButtonItem_MBTBRG_NewGroup.Id = 76;
			barButtonItem_MBTBRG_NewGroup.ImageIndex = 63;
			barButtonItem_MBTBRG_NewGroup.Name = "barButtonItem_MBTBRG_NewGroup";
			barButtonItem_MBTBRG_NewGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBTBRG_NewGroup_ItemClick);
			barButtonItem_MBTBHO_HostGroup_New.Caption = "Host Group";
			barButtonItem_MBTBHO_HostGroup_New.CategoryGuid = new System.Guid("03acea64-0a82-42a6-b139-804afa7aaedd");
			barButtonItem_MBTBHO_HostGroup_New.DefaultString = "Host Group";
			barButtonItem_MBTBHO_HostGroup_New.Hint = "New Host Group";
			barButtonItem_MBTBHO_HostGroup_New.Id = 123;
			barButtonItem_MBTBHO_HostGroup_New.ImageIndex = 38;
			barButtonItem_MBTBHO_HostGroup_New.Name = "barButtonItem_MBTBHO_HostGroup_New";
			barButtonItem_MBTBHO_HostGroup_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBTBHO_HostGroup_New_ItemClick);
			barButtonItem_MBTBSE_NewServer.Caption = "Server";
			barButtonItem_MBTBSE_NewServer.CategoryGuid = new System.Guid("ccbe23c7-9507-481e-9089-0c875b2dc4c6");
			barButtonItem_MBTBSE_NewServer.DefaultString = "Server";
			barButtonItem_MBTBSE_NewServer.Hint = "New Server";
			barButtonItem_MBTBSE_NewServer.Id = 60;
			barButtonItem_MBTBSE_NewServer.ImageIndex = 62;
			barButtonItem_MBTBSE_NewServer.Name = "barButtonItem_MBTBSE_NewServer";
			barButtonItem_MBTBSE_NewServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barSubItem_MB_Servers_ItemClick);
			barButtonItem_MBTBOP_NewOperator.Caption = "Operator";
			barButtonItem_MBTBOP_NewOperator.CategoryGuid = new System.Guid("38d3faea-2d0f-492f-aecc-247fdc44f821");
			barButtonItem_MBTBOP_NewOperator.DefaultString = "Operator";
			barButtonItem_MBTBOP_NewOperator.Hint = "New Operator";
			barButtonItem_MBTBOP_NewOperator.Id = 66;
			barButtonItem_MBTBOP_NewOperator.ImageIndex = 11;
			barButtonItem_MBTBOP_NewOperator.Name = "barButtonItem_MBTBOP_NewOperator";
			barButtonItem_MBTBOP_NewOperator.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBTBOP_NewOperator_ItemClick);
			ButtonSave.Caption = "Save";
			ButtonSave.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			ButtonSave.DefaultString = "Save";
			ButtonSave.Description = "You can save your work with this button";
			ButtonSave.Enabled = false;
			ButtonSave.Hint = "Save";
			ButtonSave.Id = 262;
			ButtonSave.ImageIndex = 55;
			ButtonSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
			ButtonSave.Name = "ButtonSave";
			ButtonSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonSave_ItemClick);
			ButtonSaveAll.Caption = "Save All";
			ButtonSaveAll.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			ButtonSaveAll.DefaultString = "Save All";
			ButtonSaveAll.Enabled = false;
			ButtonSaveAll.Hint = "Save All";
			ButtonSaveAll.Id = 263;
			ButtonSaveAll.ImageIndex = 57;
			ButtonSaveAll.Name = "ButtonSaveAll";
			ButtonSaveAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonSaveAll_ItemClick);
			barButtonItem_MBFM_SaveAndClose.Caption = "Save and Close";
			barButtonItem_MBFM_SaveAndClose.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBFM_SaveAndClose.DefaultString = "Save and Close";
			barButtonItem_MBFM_SaveAndClose.Enabled = false;
			barButtonItem_MBFM_SaveAndClose.Id = 369;
			barButtonItem_MBFM_SaveAndClose.ImageIndex = 74;
			barButtonItem_MBFM_SaveAndClose.Name = "barButtonItem_MBFM_SaveAndClose";
			barButtonItem_MBFM_SaveAndClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ButtonSave_ItemClick);
			barButtonItem_MBMF_Close.Caption = "Close";
			barButtonItem_MBMF_Close.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBMF_Close.DefaultString = "Close";
			barButtonItem_MBMF_Close.Id = 138;
			barButtonItem_MBMF_Close.Name = "barButtonItem_MBMF_Close";
			barButtonItem_MBMF_Close.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_Close_ItemClick);
			barSubItem_MBMF_ClosePage.Caption = "Close Page";
			barSubItem_MBMF_ClosePage.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barSubItem_MBMF_ClosePage.Id = 140;
			barSubItem_MBMF_ClosePage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMF_Report),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMF_FLT),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMF_AutoReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMF_Alert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_AllReports, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_AllFLT),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_AllAutoReports),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_AllAlerts)});
			barSubItem_MBMF_ClosePage.Name = "barSubItem_MBMF_ClosePage";
			barSubItem_MBMF_Report.Caption = "Report";
			barSubItem_MBMF_Report.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barSubItem_MBMF_Report.Id = 152;
			barSubItem_MBMF_Report.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMF_ReportTAB_Group, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_AllReports, true)});
			barSubItem_MBMF_Report.Name = "barSubItem_MBMF_Report";
			barLinkContainerItem_MBMF_ReportTAB_Group.Caption = "Report";
			barLinkContainerItem_MBMF_ReportTAB_Group.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barLinkContainerItem_MBMF_ReportTAB_Group.Id = 160;
			barLinkContainerItem_MBMF_ReportTAB_Group.Name = "barLinkContainerItem_MBMF_ReportTAB_Group";
			barButtonItem_MBMF_AllReports.Caption = "All Reports";
			barButtonItem_MBMF_AllReports.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBMF_AllReports.DefaultString = "All Reports";
			barButtonItem_MBMF_AllReports.Id = 153;
			barButtonItem_MBMF_AllReports.Name = "barButtonItem_MBMF_AllReports";
			barButtonItem_MBMF_AllReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_AllReports_ItemClick);
			barSubItem_MBMF_FLT.Caption = "FLT";
			barSubItem_MBMF_FLT.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barSubItem_MBMF_FLT.Id = 154;
			barSubItem_MBMF_FLT.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMF_FLTTABGroup, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_AllFLT, true)});
			barSubItem_MBMF_FLT.Name = "barSubItem_MBMF_FLT";
			barLinkContainerItem_MBMF_FLTTABGroup.Caption = "FLT";
			barLinkContainerItem_MBMF_FLTTABGroup.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barLinkContainerItem_MBMF_FLTTABGroup.Id = 161;
			barLinkContainerItem_MBMF_FLTTABGroup.Name = "barLinkContainerItem_MBMF_FLTTABGroup";
			barButtonItem_MBMF_AllFLT.Caption = "All FLT";
			barButtonItem_MBMF_AllFLT.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBMF_AllFLT.DefaultString = "All FLT";
			barButtonItem_MBMF_AllFLT.Id = 155;
			barButtonItem_MBMF_AllFLT.Name = "barButtonItem_MBMF_AllFLT";
			barButtonItem_MBMF_AllFLT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_AllFLT_ItemClick);
			barSubItem_MBMF_AutoReport.Caption = "Auto Report";
			barSubItem_MBMF_AutoReport.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barSubItem_MBMF_AutoReport.Id = 156;
			barSubItem_MBMF_AutoReport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMF_AutoReportTABGroup, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_AllAutoReports, true)});
			barSubItem_MBMF_AutoReport.Name = "barSubItem_MBMF_AutoReport";
			barLinkContainerItem_MBMF_AutoReportTABGroup.Caption = "Auto Report";
			barLinkContainerItem_MBMF_AutoReportTABGroup.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barLinkContainerItem_MBMF_AutoReportTABGroup.Id = 162;
			barLinkContainerItem_MBMF_AutoReportTABGroup.Name = "barLinkContainerItem_MBMF_AutoReportTABGroup";
			barButtonItem_MBMF_AllAutoReports.Caption = "All Auto Reports";
			barButtonItem_MBMF_AllAutoReports.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBMF_AllAutoReports.DefaultString = "All Auto Reports";
			barButtonItem_MBMF_AllAutoReports.Id = 157;
			barButtonItem_MBMF_AllAutoReports.Name = "barButtonItem_MBMF_AllAutoReports";
			barButtonItem_MBMF_AllAutoReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_AllAutoReports_ItemClick);
			barSubItem_MBMF_Alert.Caption = "Alert";
			barSubItem_MBMF_Alert.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barSubItem_MBMF_Alert.Id = 158;
			barSubItem_MBMF_Alert.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMF_AlertTABGroup, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_AllAlerts, true)});
			barSubItem_MBMF_Alert.Name = "barSubItem_MBMF_Alert";
			barLinkContainerItem_MBMF_AlertTABGroup.Caption = "Alert";
			barLinkContainerItem_MBMF_AlertTABGroup.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barLinkContainerItem_MBMF_AlertTABGroup.Id = 163;
			barLinkContainerItem_MBMF_AlertTABGroup.Name = "barLinkContainerItem_MBMF_AlertTABGroup";
			barButtonItem_MBMF_AllAlerts.Caption = "All Alerts";
			barButtonItem_MBMF_AllAlerts.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBMF_AllAlerts.DefaultString = "All Alerts";
			barButtonItem_MBMF_AllAlerts.Id = 159;
			barButtonItem_MBMF_AllAlerts.Name = "barButtonItem_MBMF_AllAlerts";
			barButtonItem_MBMF_AllAlerts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_AllAlerts_ItemClick);
			barSubItem_MBMF_Connectto.Caption = "Connect to";
			barSubItem_MBMF_Connectto.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barSubItem_MBMF_Connectto.Id = 148;
			barSubItem_MBMF_Connectto.Name = "barSubItem_MBMF_Connectto";
			barButtonItem__MBMF_Import.Caption = "Import";
			barButtonItem__MBMF_Import.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem__MBMF_Import.DefaultString = "Import";
			barButtonItem__MBMF_Import.Hint = "Import";
			barButtonItem__MBMF_Import.Id = 141;
			barButtonItem__MBMF_Import.ImageIndex = 70;
			barButtonItem__MBMF_Import.Name = "barButtonItem__MBMF_Import";
			barButtonItem__MBMF_Import.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem__MBMF_Import_ItemClick);
			barSubItem_MBMF_Export.Caption = "Export";
			barSubItem_MBMF_Export.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barSubItem_MBMF_Export.Hint = "Export";
			barSubItem_MBMF_Export.Id = 142;
			barSubItem_MBMF_Export.ImageIndex = 69;
			barSubItem_MBMF_Export.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Selected),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_All)});
			barSubItem_MBMF_Export.Name = "barSubItem_MBMF_Export";
			barButtonItem_MBMF_Selected.Caption = "Selected";
			barButtonItem_MBMF_Selected.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBMF_Selected.DefaultString = "Selected";
			barButtonItem_MBMF_Selected.Id = 143;
			barButtonItem_MBMF_Selected.Name = "barButtonItem_MBMF_Selected";
			barButtonItem_MBMF_Selected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_Selected_ItemClick);
			barButtonItem_MBMF_All.Caption = "All";
			barButtonItem_MBMF_All.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBMF_All.DefaultString = "All";
			barButtonItem_MBMF_All.Id = 144;
			barButtonItem_MBMF_All.Name = "barButtonItem_MBMF_All";
			barButtonItem_MBMF_All.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_All_ItemClick);
			barButtonItem_MBMF_PrintPreview.Caption = "Print Preview";
			barButtonItem_MBMF_PrintPreview.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBMF_PrintPreview.DefaultString = "Print Preview";
			barButtonItem_MBMF_PrintPreview.Hint = "Print Preview";
			barButtonItem_MBMF_PrintPreview.Id = 145;
			barButtonItem_MBMF_PrintPreview.ImageIndex = 50;
			barButtonItem_MBMF_PrintPreview.Name = "barButtonItem_MBMF_PrintPreview";
			barButtonItem_MBMF_PrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_PrintPreview_ItemClick);
			barButtonItem_MBMF_Print.Caption = "Print";
			barButtonItem_MBMF_Print.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBMF_Print.DefaultString = "Print";
			barButtonItem_MBMF_Print.Hint = "Print";
			barButtonItem_MBMF_Print.Id = 146;
			barButtonItem_MBMF_Print.ImageIndex = 43;
			barButtonItem_MBMF_Print.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
			barButtonItem_MBMF_Print.Name = "barButtonItem_MBMF_Print";
			barButtonItem_MBMF_Print.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_Print_ItemClick);
			barButtonItem_MBMF_Exit.Caption = "Exit";
			barButtonItem_MBMF_Exit.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			barButtonItem_MBMF_Exit.DefaultString = "Exit";
			barButtonItem_MBMF_Exit.Hint = "Exit";
			barButtonItem_MBMF_Exit.Id = 147;
			barButtonItem_MBMF_Exit.Name = "barButtonItem_MBMF_Exit";
			barButtonItem_MBMF_Exit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_Exit_ItemClick);
			barSubItem_MBME_Edit.Caption = "Edit";
			barSubItem_MBME_Edit.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barSubItem_MBME_Edit.Id = 17;
			barSubItem_MBME_Edit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBME_EditGroup)});
			barSubItem_MBME_Edit.Name = "barSubItem_MBME_Edit";
			barLinkContainerItem_MBME_EditGroup.Caption = "Edit Group";
			barLinkContainerItem_MBME_EditGroup.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barLinkContainerItem_MBME_EditGroup.Id = 236;
			barLinkContainerItem_MBME_EditGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Cut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Copy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_CopyObject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1_MBME_Paste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Select, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Deselect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_SelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_DeselectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Find),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Clear, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete)});
			barLinkContainerItem_MBME_EditGroup.Name = "barLinkContainerItem_MBME_EditGroup";
			barButtonItem_MBME_Cut.Caption = "Cut";
			barButtonItem_MBME_Cut.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem_MBME_Cut.DefaultString = "Cut";
			barButtonItem_MBME_Cut.Hint = "Cut";
			barButtonItem_MBME_Cut.Id = 166;
			barButtonItem_MBME_Cut.ImageIndex = 53;
			barButtonItem_MBME_Cut.Name = "barButtonItem_MBME_Cut";
			barButtonItem_MBME_Cut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBME_Cut_ItemClick);
			barButtonItem_MBME_Copy.Caption = "Copy";
			barButtonItem_MBME_Copy.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem_MBME_Copy.DefaultString = "Copy";
			barButtonItem_MBME_Copy.Hint = "Copy";
			barButtonItem_MBME_Copy.Id = 167;
			barButtonItem_MBME_Copy.ImageIndex = 51;
			barButtonItem_MBME_Copy.Name = "barButtonItem_MBME_Copy";
			barButtonItem_MBME_Copy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBME_Copy_ItemClick);
			barButtonItem_MBME_CopyObject.Caption = "Copy Object";
			barButtonItem_MBME_CopyObject.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem_MBME_CopyObject.DefaultString = "Copy Object";
			barButtonItem_MBME_CopyObject.Hint = "Copy Object";
			barButtonItem_MBME_CopyObject.Id = 168;
			barButtonItem_MBME_CopyObject.Name = "barButtonItem_MBME_CopyObject";
			barButtonItem_MBME_CopyObject.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItem1_MBME_Paste.Caption = "Paste";
			barButtonItem1_MBME_Paste.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem1_MBME_Paste.DefaultString = "Paste";
			barButtonItem1_MBME_Paste.Hint = "Paste";
			barButtonItem1_MBME_Paste.Id = 173;
			barButtonItem1_MBME_Paste.ImageIndex = 27;
			barButtonItem1_MBME_Paste.Name = "barButtonItem1_MBME_Paste";
			barButtonItem1_MBME_Paste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_MBME_Paste_ItemClick);
			barButtonItem_MBME_Select.Caption = "Select";
			barButtonItem_MBME_Select.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem_MBME_Select.DefaultString = "Select";
			barButtonItem_MBME_Select.Id = 174;
			barButtonItem_MBME_Select.Name = "barButtonItem_MBME_Select";
			barButtonItem_MBME_Select.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItem_MBME_Deselect.Caption = "Deselect";
			barButtonItem_MBME_Deselect.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem_MBME_Deselect.DefaultString = "Deselect";
			barButtonItem_MBME_Deselect.Id = 175;
			barButtonItem_MBME_Deselect.Name = "barButtonItem_MBME_Deselect";
			barButtonItem_MBME_Deselect.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItem_MBME_SelectAll.Caption = "Select All";
			barButtonItem_MBME_SelectAll.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem_MBME_SelectAll.DefaultString = "Select All";
			barButtonItem_MBME_SelectAll.Id = 169;
			barButtonItem_MBME_SelectAll.Name = "barButtonItem_MBME_SelectAll";
			barButtonItem_MBME_SelectAll.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItem_MBME_DeselectAll.Caption = "Deselect All";
			barButtonItem_MBME_DeselectAll.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem_MBME_DeselectAll.DefaultString = "Deselect All";
			barButtonItem_MBME_DeselectAll.Id = 170;
			barButtonItem_MBME_DeselectAll.Name = "barButtonItem_MBME_DeselectAll";
			barButtonItem_MBME_DeselectAll.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItem_MBME_Find.Caption = "Find";
			barButtonItem_MBME_Find.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem_MBME_Find.DefaultString = "Find";
			barButtonItem_MBME_Find.Id = 172;
			barButtonItem_MBME_Find.Name = "barButtonItem_MBME_Find";
			barButtonItem_MBME_Find.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItem_MBME_Clear.Caption = "Clear";
			barButtonItem_MBME_Clear.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem_MBME_Clear.DefaultString = "Clear";
			barButtonItem_MBME_Clear.Hint = "Clear";
			barButtonItem_MBME_Clear.Id = 254;
			barButtonItem_MBME_Clear.ImageIndex = 54;
			barButtonItem_MBME_Clear.Name = "barButtonItem_MBME_Clear";
			barButtonItem_MBME_Clear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBME_Clear_ItemClick);
			barButtonItem_MBME_Delete.Caption = "Delete";
			barButtonItem_MBME_Delete.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barButtonItem_MBME_Delete.DefaultString = "Delete";
			barButtonItem_MBME_Delete.Hint = "Delete";
			barButtonItem_MBME_Delete.Id = 171;
			barButtonItem_MBME_Delete.ImageIndex = 56;
			barButtonItem_MBME_Delete.Name = "barButtonItem_MBME_Delete";
			barButtonItem_MBME_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBME_Delete_ItemClick);
			barSubItem_MBMV_View.Caption = "View";
			barSubItem_MBMV_View.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barSubItem_MBMV_View.Id = 18;
			barSubItem_MBMV_View.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMV_ViewGroup)});
			barSubItem_MBMV_View.Name = "barSubItem_MBMV_View";
			barLinkContainerItem_MBMV_ViewGroup.Caption = "View Group";
			barLinkContainerItem_MBMV_ViewGroup.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barLinkContainerItem_MBMV_ViewGroup.Id = 237;
			barLinkContainerItem_MBMV_ViewGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_DefCol),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MBMV_StatusBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFullScreen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemWorkspace, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMV_ToolBars, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMV_Panels),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMV_Pages)});
			barLinkContainerItem_MBMV_ViewGroup.Name = "barLinkContainerItem_MBMV_ViewGroup";
			barButtonItem_MB_DefCol.Caption = "Reset columns";
			barButtonItem_MB_DefCol.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barButtonItem_MB_DefCol.DefaultString = "Reset columns";
			barButtonItem_MB_DefCol.Id = 320;
			barButtonItem_MB_DefCol.Name = "barButtonItem_MB_DefCol";
			barButtonItem_MB_DefCol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MB_DefCol_ItemClick);
			barCheckItem_MBMV_StatusBar.Caption = "StatusBar";
			barCheckItem_MBMV_StatusBar.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MBMV_StatusBar.Checked = true;
			barCheckItem_MBMV_StatusBar.Id = 23;
			barCheckItem_MBMV_StatusBar.Name = "barCheckItem_MBMV_StatusBar";
			barCheckItem_MBMV_StatusBar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barCheckItem_MBMV_StatusBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_MBMV_StatusBar_CheckedChanged);
			barButtonItemFullScreen.Caption = "Full Screen";
			barButtonItemFullScreen.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barButtonItemFullScreen.DefaultString = "Full Screen";
			barButtonItemFullScreen.Id = 299;
			barButtonItemFullScreen.ImageIndex = 64;
			barButtonItemFullScreen.Name = "barButtonItemFullScreen";
			barButtonItemFullScreen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFullScreen_ItemClick);
			barSubItemWorkspace.Caption = "Workspace";
			barSubItemWorkspace.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barSubItemWorkspace.Id = 300;
			barSubItemWorkspace.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Workspace_user),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Workspace_Default)});
			barSubItemWorkspace.Name = "barSubItemWorkspace";
			barSubItemWorkspace.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItem_Workspace_user.Caption = "Save user";
			barButtonItem_Workspace_user.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barButtonItem_Workspace_user.DefaultString = "Save user";
			barButtonItem_Workspace_user.Id = 302;
			barButtonItem_Workspace_user.Name = "barButtonItem_Workspace_user";
			barButtonItem_Workspace_user.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Workspace_user_ItemClick);
			barButtonItem1.Caption = "Load user";
			barButtonItem1.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barButtonItem1.DefaultString = "Load user";
			barButtonItem1.Id = 307;
			barButtonItem1.Name = "barButtonItem1";
			barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick_1);
			barButtonItem_Workspace_Default.Caption = "Load default";
			barButtonItem_Workspace_Default.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barButtonItem_Workspace_Default.DefaultString = "Load default";
			barButtonItem_Workspace_Default.Id = 301;
			barButtonItem_Workspace_Default.Name = "barButtonItem_Workspace_Default";
			barButtonItem_Workspace_Default.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Workspace_Default_ItemClick);
			barSubItem_MBMV_ToolBars.Caption = "Toolbars";
			barSubItem_MBMV_ToolBars.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barSubItem_MBMV_ToolBars.Id = 20;
			barSubItem_MBMV_ToolBars.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMV_ToolBarsGroup)});
			barSubItem_MBMV_ToolBars.Name = "barSubItem_MBMV_ToolBars";
			barSubItem_MBMV_ToolBarsGroup.Caption = "Toolbars";
			barSubItem_MBMV_ToolBarsGroup.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barSubItem_MBMV_ToolBarsGroup.Id = 26;
			barSubItem_MBMV_ToolBarsGroup.Name = "barSubItem_MBMV_ToolBarsGroup";
			barSubItem_MBMV_Panels.Caption = "Panels";
			barSubItem_MBMV_Panels.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barSubItem_MBMV_Panels.Id = 21;
			barSubItem_MBMV_Panels.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMV_PanelsGroup)});
			barSubItem_MBMV_Panels.Name = "barSubItem_MBMV_Panels";
			barLinkContainerItem_MBMV_PanelsGroup.Caption = "Panels";
			barLinkContainerItem_MBMV_PanelsGroup.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barLinkContainerItem_MBMV_PanelsGroup.Id = 149;
			barLinkContainerItem_MBMV_PanelsGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_Logfilters),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_Filters),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_Devices),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_Printers),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_Quarantines),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_RuleGroups),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_Hosts, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_Properties),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_Servers),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_Archives),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_Operators),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MB_ServerLog)});
			barLinkContainerItem_MBMV_PanelsGroup.Name = "barLinkContainerItem_MBMV_PanelsGroup";
			barCheckItem_MB_Logfilters.Caption = "Log Filters";
			barCheckItem_MB_Logfilters.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_Logfilters.Checked = true;
			barCheckItem_MB_Logfilters.Id = 272;
			barCheckItem_MB_Logfilters.Name = "barCheckItem_MB_Logfilters";
			barCheckItem_MB_Filters.Caption = "Filters";
			barCheckItem_MB_Filters.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_Filters.Checked = true;
			barCheckItem_MB_Filters.Id = 271;
			barCheckItem_MB_Filters.Name = "barCheckItem_MB_Filters";
			barCheckItem_MB_Devices.Caption = "Devices";
			barCheckItem_MB_Devices.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_Devices.Checked = true;
			barCheckItem_MB_Devices.Id = 270;
			barCheckItem_MB_Devices.Name = "barCheckItem_MB_Devices";
			barCheckItem_MB_Printers.Caption = "Printers";
			barCheckItem_MB_Printers.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_Printers.Checked = true;
			barCheckItem_MB_Printers.Id = 274;
			barCheckItem_MB_Printers.Name = "barCheckItem_MB_Printers";
			barCheckItem_MB_Quarantines.Caption = "Quarantines";
			barCheckItem_MB_Quarantines.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_Quarantines.Checked = true;
			barCheckItem_MB_Quarantines.Id = 273;
			barCheckItem_MB_Quarantines.Name = "barCheckItem_MB_Quarantines";
			barCheckItem_MB_RuleGroups.Caption = "Rule Groups";
			barCheckItem_MB_RuleGroups.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_RuleGroups.Checked = true;
			barCheckItem_MB_RuleGroups.Id = 275;
			barCheckItem_MB_RuleGroups.Name = "barCheckItem_MB_RuleGroups";
			barCheckItem_MB_Hosts.Caption = "Hosts";
			barCheckItem_MB_Hosts.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_Hosts.Checked = true;
			barCheckItem_MB_Hosts.Id = 279;
			barCheckItem_MB_Hosts.Name = "barCheckItem_MB_Hosts";
			barCheckItem_MB_Properties.Caption = "Properties";
			barCheckItem_MB_Properties.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_Properties.Checked = true;
			barCheckItem_MB_Properties.Id = 280;
			barCheckItem_MB_Properties.Name = "barCheckItem_MB_Properties";
			barCheckItem_MB_Servers.Caption = "Servers";
			barCheckItem_MB_Servers.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_Servers.Checked = true;
			barCheckItem_MB_Servers.Id = 276;
			barCheckItem_MB_Servers.Name = "barCheckItem_MB_Servers";
			barCheckItem_MB_Archives.Caption = "Archives";
			barCheckItem_MB_Archives.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_Archives.Checked = true;
			barCheckItem_MB_Archives.Id = 278;
			barCheckItem_MB_Archives.Name = "barCheckItem_MB_Archives";
			barCheckItem_MB_Operators.Caption = "Operators";
			barCheckItem_MB_Operators.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_Operators.Checked = true;
			barCheckItem_MB_Operators.Id = 277;
			barCheckItem_MB_Operators.Name = "barCheckItem_MB_Operators";
			barCheckItem_MB_ServerLog.Caption = "Server Log";
			barCheckItem_MB_ServerLog.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barCheckItem_MB_ServerLog.Checked = true;
			barCheckItem_MB_ServerLog.Id = 281;
			barCheckItem_MB_ServerLog.Name = "barCheckItem_MB_ServerLog";
			barSubItem_MBMV_Pages.Caption = "Pages";
			barSubItem_MBMV_Pages.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barSubItem_MBMV_Pages.Id = 29;
			barSubItem_MBMV_Pages.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMF_PagesGroup)});
			barSubItem_MBMV_Pages.Name = "barSubItem_MBMV_Pages";
			barSubItem_MBMV_Pages.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barLinkContainerItem_MBMF_PagesGroup.Caption = "Pages";
			barLinkContainerItem_MBMF_PagesGroup.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			barLinkContainerItem_MBMF_PagesGroup.Id = 150;
			barLinkContainerItem_MBMF_PagesGroup.Name = "barLinkContainerItem_MBMF_PagesGroup";
			barSubItem_MHMT_Tools.Caption = "Tools";
			barSubItem_MHMT_Tools.CategoryGuid = new System.Guid("fac38ecc-5a9b-4f80-b743-0c3ad1161eee");
			barSubItem_MHMT_Tools.Id = 129;
			barSubItem_MHMT_Tools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MHMT_ToolsGroup)});
			barSubItem_MHMT_Tools.Name = "barSubItem_MHMT_Tools";
			barLinkContainerItem_MHMT_ToolsGroup.Caption = "Tools Group";
			barLinkContainerItem_MHMT_ToolsGroup.CategoryGuid = new System.Guid("fac38ecc-5a9b-4f80-b743-0c3ad1161eee");
			barLinkContainerItem_MHMT_ToolsGroup.Id = 238;
		}
		
		#endregion
		
	}
}
