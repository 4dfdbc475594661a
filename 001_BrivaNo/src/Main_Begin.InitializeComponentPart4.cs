/*
 * Builds part of the form's DevExpress menu tree: headers, sub-menus and link containers, with
 * click handlers attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Data;
using System.DirectoryServices;
using System.Diagnostics;

using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;


using BrivaNo.Communication.PositionLoader;

namespace BrivaNo
{
	public partial class Main_Begin : LoadXtraForm
	{
		/// <summary>
		/// Delete, Print and Export are shared items linked into several groups. The Depth mask
		/// accepts 1 to 9999999 with no leading zero.
		/// </summary>
		private void InitializeComponentPart4()
		{
			this.barLinkContainerItem_MHMT_ToolsGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_MHMT_Pages),
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMT_Pages),
			new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_MHMT_Forest, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMT_Forest),
			new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_MHMT_Maintenance, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMT_Maintenance)});
			this.barLinkContainerItem_MHMT_ToolsGroup.Name = "barLinkContainerItem_MHMT_ToolsGroup";
			// 
			// barStaticItem_MHMT_Pages
			// 
			this.barStaticItem_MHMT_Pages.Caption = "Pages";
			this.barStaticItem_MHMT_Pages.CategoryGuid = new System.Guid("fac38ecc-5a9b-4f80-b743-0c3ad1161eee");
			this.barStaticItem_MHMT_Pages.DefaultString = "Pages";
			this.barStaticItem_MHMT_Pages.Id = 247;
			this.barStaticItem_MHMT_Pages.Name = "barStaticItem_MHMT_Pages";
			this.barStaticItem_MHMT_Pages.OwnFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World);
			this.barStaticItem_MHMT_Pages.TextAlignment = System.Drawing.StringAlignment.Near;
			this.barStaticItem_MHMT_Pages.UseOwnFont = true;
			// 
			// barLinkContainerItem_MBMT_Pages
			// 
			this.barLinkContainerItem_MBMT_Pages.Caption = "Pages";
			this.barLinkContainerItem_MBMT_Pages.CategoryGuid = new System.Guid("fac38ecc-5a9b-4f80-b743-0c3ad1161eee");
			this.barLinkContainerItem_MBMT_Pages.Id = 208;
			this.barLinkContainerItem_MBMT_Pages.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBPH_Home),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBPM_Monitors),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBPR_Reports),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_FLT_Toolbar),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBPAR_AutoReports),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBPA_Alerts),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Center)});
			this.barLinkContainerItem_MBMT_Pages.Name = "barLinkContainerItem_MBMT_Pages";
			// 
			// barSubItem_MBPH_Home
			// 
			this.barSubItem_MBPH_Home.Caption = "Home";
			this.barSubItem_MBPH_Home.CategoryGuid = new System.Guid("d4b20f4b-9793-4513-bc23-b1a13981cb1a");
			this.barSubItem_MBPH_Home.Id = 240;
			this.barSubItem_MBPH_Home.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBPH_HomeGroup)});
			this.barSubItem_MBPH_Home.Name = "barSubItem_MBPH_Home";
			// 
			// barLinkContainerItem_MBPH_HomeGroup
			// 
			this.barLinkContainerItem_MBPH_HomeGroup.Caption = "Home Group";
			this.barLinkContainerItem_MBPH_HomeGroup.CategoryGuid = new System.Guid("d4b20f4b-9793-4513-bc23-b1a13981cb1a");
			this.barLinkContainerItem_MBPH_HomeGroup.Id = 211;
			this.barLinkContainerItem_MBPH_HomeGroup.Name = "barLinkContainerItem_MBPH_HomeGroup";
			// 
			// barSubItem_MBPM_Monitors
			// 
			this.barSubItem_MBPM_Monitors.Caption = "Monitor";
			this.barSubItem_MBPM_Monitors.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
			this.barSubItem_MBPM_Monitors.Id = 241;
			this.barSubItem_MBPM_Monitors.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBPM_MonitorGroup)});
			this.barSubItem_MBPM_Monitors.Name = "barSubItem_MBPM_Monitors";
			// 
			// barLinkContainerItem_MBPM_MonitorGroup
			// 
			this.barLinkContainerItem_MBPM_MonitorGroup.Caption = "Monitor Group";
			this.barLinkContainerItem_MBPM_MonitorGroup.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
			this.barLinkContainerItem_MBPM_MonitorGroup.Id = 214;
			this.barLinkContainerItem_MBPM_MonitorGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPM_Start),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPM_Stop),
			new DevExpress.XtraBars.LinkPersistInfo(this.MonitorDepthEdit, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_MBPM_AutoScroll),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMonitorDetailProcess, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMonitorShowDesc),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPM_Clear, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBPF_FLT)});
			this.barLinkContainerItem_MBPM_MonitorGroup.Name = "barLinkContainerItem_MBPM_MonitorGroup";
			// 
			// barButtonItem_MBPM_Start
			// 
			this.barButtonItem_MBPM_Start.ActAsDropDown = true;
			this.barButtonItem_MBPM_Start.Caption = "Start";
			this.barButtonItem_MBPM_Start.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
			this.barButtonItem_MBPM_Start.DefaultString = "Start";
			this.barButtonItem_MBPM_Start.Hint = "Start Monitor";
			this.barButtonItem_MBPM_Start.Id = 31;
			this.barButtonItem_MBPM_Start.ImageIndex = 47;
			this.barButtonItem_MBPM_Start.Name = "barButtonItem_MBPM_Start";
			this.barButtonItem_MBPM_Start.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBPM_Start_ItemClick);
			// 
			// barButtonItem_MBPM_Stop
			// 
			this.barButtonItem_MBPM_Stop.Caption = "Stop";
			this.barButtonItem_MBPM_Stop.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
			this.barButtonItem_MBPM_Stop.DefaultString = "Stop";
			this.barButtonItem_MBPM_Stop.Hint = "Stop Monitor";
			this.barButtonItem_MBPM_Stop.Id = 319;
			this.barButtonItem_MBPM_Stop.ImageIndex = 49;
			this.barButtonItem_MBPM_Stop.Name = "barButtonItem_MBPM_Stop";
			this.barButtonItem_MBPM_Stop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBPM_Stop_ItemClick);
			// 
			// MonitorDepthEdit
			// 
			this.MonitorDepthEdit.Caption = "Depth";
			this.MonitorDepthEdit.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
			this.MonitorDepthEdit.DefaultString = "Depth";
			this.MonitorDepthEdit.Edit = this.repositoryItemTextEdit7;
			this.MonitorDepthEdit.EditValue = 5000;
			this.MonitorDepthEdit.Id = 266;
			this.MonitorDepthEdit.Name = "MonitorDepthEdit";
			this.MonitorDepthEdit.SaveEditValue = false;
			this.MonitorDepthEdit.EditValueChanged += new System.EventHandler(this.MonitorDepthEdit_EditValueChanged);
			// 
			// repositoryItemTextEdit7
			// 
			this.repositoryItemTextEdit7.AutoHeight = false;
			this.repositoryItemTextEdit7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.repositoryItemTextEdit7.Mask.EditMask = "[1-9][0-9]{0,6}";
			this.repositoryItemTextEdit7.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.repositoryItemTextEdit7.MaxLength = 7;
			this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
			// 
			// barCheckItem_MBPM_AutoScroll
			// 
			this.barCheckItem_MBPM_AutoScroll.Caption = "Scroll";
			this.barCheckItem_MBPM_AutoScroll.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
			this.barCheckItem_MBPM_AutoScroll.Id = 35;
			this.barCheckItem_MBPM_AutoScroll.Name = "barCheckItem_MBPM_AutoScroll";
			// 
			// barButtonItemMonitorDetailProcess
			// 
			this.barButtonItemMonitorDetailProcess.Caption = "Process";
			this.barButtonItemMonitorDetailProcess.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
			this.barButtonItemMonitorDetailProcess.DefaultString = "Process";
			this.barButtonItemMonitorDetailProcess.Id = 311;
			this.barButtonItemMonitorDetailProcess.ImageIndex = 66;
			this.barButtonItemMonitorDetailProcess.Name = "barButtonItemMonitorDetailProcess";
			this.barButtonItemMonitorDetailProcess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMonitorDetailProcess_ItemClick);
			// 
			// barButtonItemMonitorShowDesc
			// 
			this.barButtonItemMonitorShowDesc.Caption = "Description";
			this.barButtonItemMonitorShowDesc.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
			this.barButtonItemMonitorShowDesc.DefaultString = "Description";
			this.barButtonItemMonitorShowDesc.Id = 312;
			this.barButtonItemMonitorShowDesc.ImageIndex = 66;
			this.barButtonItemMonitorShowDesc.Name = "barButtonItemMonitorShowDesc";
			this.barButtonItemMonitorShowDesc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMonitorShowDesc_ItemClick);
			// 
			// barButtonItem_MBPM_Clear
			// 
			this.barButtonItem_MBPM_Clear.Caption = "Clear";
			this.barButtonItem_MBPM_Clear.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
			this.barButtonItem_MBPM_Clear.DefaultString = "Clear";
			this.barButtonItem_MBPM_Clear.Hint = "Clear";
			this.barButtonItem_MBPM_Clear.Id = 33;
			this.barButtonItem_MBPM_Clear.ImageIndex = 54;
			this.barButtonItem_MBPM_Clear.Name = "barButtonItem_MBPM_Clear";
			this.barButtonItem_MBPM_Clear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBPM_Clear_ItemClick);
			// 
			// barSubItem_MBPR_Reports
			// 
			this.barSubItem_MBPR_Reports.Caption = "Reports";
			this.barSubItem_MBPR_Reports.CategoryGuid = new System.Guid("abc1b7cf-7ce7-43b2-afad-af4c3b8b6497");
			this.barSubItem_MBPR_Reports.Id = 242;
			this.barSubItem_MBPR_Reports.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBPR_ReportGroup)});
			this.barSubItem_MBPR_Reports.Name = "barSubItem_MBPR_Reports";
			// 
			// barLinkContainerItem_MBPR_ReportGroup
			// 
			this.barLinkContainerItem_MBPR_ReportGroup.Caption = "Report Group";
			this.barLinkContainerItem_MBPR_ReportGroup.CategoryGuid = new System.Guid("abc1b7cf-7ce7-43b2-afad-af4c3b8b6497");
			this.barLinkContainerItem_MBPR_ReportGroup.Id = 215;
			this.barLinkContainerItem_MBPR_ReportGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBReports_New),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMF_Export),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReportShowProc, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReportShowDesc),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Print, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_PrintPreview),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_CloseAll)});
			this.barLinkContainerItem_MBPR_ReportGroup.Name = "barLinkContainerItem_MBPR_ReportGroup";
			// 
			// barButtonItemReportShowProc
			// 
			this.barButtonItemReportShowProc.Caption = "Process";
			this.barButtonItemReportShowProc.CategoryGuid = new System.Guid("abc1b7cf-7ce7-43b2-afad-af4c3b8b6497");
			this.barButtonItemReportShowProc.DefaultString = "Process";
			this.barButtonItemReportShowProc.Id = 313;
			this.barButtonItemReportShowProc.ImageIndex = 66;
			this.barButtonItemReportShowProc.Name = "barButtonItemReportShowProc";
			this.barButtonItemReportShowProc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReportShowProc_ItemClick);
			// 
			// barButtonItemReportShowDesc
			// 
			this.barButtonItemReportShowDesc.Caption = "Description";
			this.barButtonItemReportShowDesc.CategoryGuid = new System.Guid("abc1b7cf-7ce7-43b2-afad-af4c3b8b6497");
			this.barButtonItemReportShowDesc.DefaultString = "Description";
			this.barButtonItemReportShowDesc.Id = 314;
			this.barButtonItemReportShowDesc.ImageIndex = 66;
			this.barButtonItemReportShowDesc.Name = "barButtonItemReportShowDesc";
			this.barButtonItemReportShowDesc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReportShowDesc_ItemClick);
			// 
			// barButtonItem_MBMF_CloseAll
			// 
			this.barButtonItem_MBMF_CloseAll.Caption = "Close All";
			this.barButtonItem_MBMF_CloseAll.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			this.barButtonItem_MBMF_CloseAll.DefaultString = "Close All";
			this.barButtonItem_MBMF_CloseAll.Id = 139;
			this.barButtonItem_MBMF_CloseAll.Name = "barButtonItem_MBMF_CloseAll";
			this.barButtonItem_MBMF_CloseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMF_CloseAll_ItemClick);
			// 
			// barSubItem_FLT_Toolbar
			// 
			this.barSubItem_FLT_Toolbar.Caption = "FLT";
			this.barSubItem_FLT_Toolbar.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barSubItem_FLT_Toolbar.Id = 330;
			this.barSubItem_FLT_Toolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_FLT_Toolbar)});
			this.barSubItem_FLT_Toolbar.Name = "barSubItem_FLT_Toolbar";
			// 
			// barLinkContainerItem_FLT_Toolbar
			// 
			this.barLinkContainerItem_FLT_Toolbar.Caption = "FLT Toolbar";
			this.barLinkContainerItem_FLT_Toolbar.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barLinkContainerItem_FLT_Toolbar.Id = 329;
			this.barLinkContainerItem_FLT_Toolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPF_StandardFLT_New),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Export),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Print, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_PrintPreview),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_CloseAll)});
			this.barLinkContainerItem_FLT_Toolbar.Name = "barLinkContainerItem_FLT_Toolbar";
			// 
			// barButtonItem_Export
			// 
			this.barButtonItem_Export.Caption = "Export";
			this.barButtonItem_Export.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			this.barButtonItem_Export.DefaultString = "Export";
			this.barButtonItem_Export.Hint = "Export";
			this.barButtonItem_Export.Id = 298;
			this.barButtonItem_Export.Name = "barButtonItem_Export";
			this.barButtonItem_Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Export_ItemClick);
			// 
			// barSubItem_MBPAR_AutoReports
			// 
			this.barSubItem_MBPAR_AutoReports.Caption = "Auto Reports";
			this.barSubItem_MBPAR_AutoReports.CategoryGuid = new System.Guid("cbd3c3a5-ff55-48c4-918d-46e814358a4d");
			this.barSubItem_MBPAR_AutoReports.Id = 244;
			this.barSubItem_MBPAR_AutoReports.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBPAR_AutoReportGroup)});
			this.barSubItem_MBPAR_AutoReports.Name = "barSubItem_MBPAR_AutoReports";
			// 
			// barLinkContainerItem_MBPAR_AutoReportGroup
			// 
			this.barLinkContainerItem_MBPAR_AutoReportGroup.Caption = "Auto Report Group";
			this.barLinkContainerItem_MBPAR_AutoReportGroup.CategoryGuid = new System.Guid("cbd3c3a5-ff55-48c4-918d-46e814358a4d");
			this.barLinkContainerItem_MBPAR_AutoReportGroup.Id = 217;
			this.barLinkContainerItem_MBPAR_AutoReportGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPAR_AutoReport_New),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Export),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAutoReportProcessSum, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAutoReportDescSum),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Print, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_PrintPreview),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_CloseAll)});
			this.barLinkContainerItem_MBPAR_AutoReportGroup.Name = "barLinkContainerItem_MBPAR_AutoReportGroup";
			// 
			// barButtonItemAutoReportProcessSum
			// 
			this.barButtonItemAutoReportProcessSum.Caption = "Process";
			this.barButtonItemAutoReportProcessSum.CategoryGuid = new System.Guid("cbd3c3a5-ff55-48c4-918d-46e814358a4d");
			this.barButtonItemAutoReportProcessSum.DefaultString = "Process";
			this.barButtonItemAutoReportProcessSum.Id = 315;
			this.barButtonItemAutoReportProcessSum.ImageIndex = 66;
			this.barButtonItemAutoReportProcessSum.Name = "barButtonItemAutoReportProcessSum";
			this.barButtonItemAutoReportProcessSum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAutoReportProcessSum_ItemClick);
			// 
			// barButtonItemAutoReportDescSum
			// 
			this.barButtonItemAutoReportDescSum.Caption = "Description";
			this.barButtonItemAutoReportDescSum.CategoryGuid = new System.Guid("cbd3c3a5-ff55-48c4-918d-46e814358a4d");
			this.barButtonItemAutoReportDescSum.DefaultString = "Description";
			this.barButtonItemAutoReportDescSum.Id = 316;
			this.barButtonItemAutoReportDescSum.ImageIndex = 66;
			this.barButtonItemAutoReportDescSum.Name = "barButtonItemAutoReportDescSum";
			this.barButtonItemAutoReportDescSum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAutoReportDescSum_ItemClick);
			// 
			// barSubItem_MBPA_Alerts
			// 
			this.barSubItem_MBPA_Alerts.Caption = "Alerts";
			this.barSubItem_MBPA_Alerts.CategoryGuid = new System.Guid("147a2f69-2280-449c-8b7b-8c811a96381a");
			this.barSubItem_MBPA_Alerts.Id = 245;
			this.barSubItem_MBPA_Alerts.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBPA_AlertGroup)});
			this.barSubItem_MBPA_Alerts.Name = "barSubItem_MBPA_Alerts";
			// 
			// barLinkContainerItem_MBPA_AlertGroup
			// 
			this.barLinkContainerItem_MBPA_AlertGroup.Caption = "Alert Group";
			this.barLinkContainerItem_MBPA_AlertGroup.CategoryGuid = new System.Guid("147a2f69-2280-449c-8b7b-8c811a96381a");
			this.barLinkContainerItem_MBPA_AlertGroup.Id = 218;
			this.barLinkContainerItem_MBPA_AlertGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPA_Alert_New),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Export),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAlertProcSum, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAlertDescSum),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Print, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_PrintPreview),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_CloseAll)});
			this.barLinkContainerItem_MBPA_AlertGroup.Name = "barLinkContainerItem_MBPA_AlertGroup";
			// 
			// barButtonItemAlertProcSum
			// 
			this.barButtonItemAlertProcSum.Caption = "Process";
			this.barButtonItemAlertProcSum.CategoryGuid = new System.Guid("147a2f69-2280-449c-8b7b-8c811a96381a");
			this.barButtonItemAlertProcSum.DefaultString = "Process";
			this.barButtonItemAlertProcSum.Id = 317;
			this.barButtonItemAlertProcSum.ImageIndex = 66;
			this.barButtonItemAlertProcSum.Name = "barButtonItemAlertProcSum";
			this.barButtonItemAlertProcSum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAlertProcSum_ItemClick);
			// 
			// barButtonItemAlertDescSum
			// 
			this.barButtonItemAlertDescSum.Caption = "Description";
			this.barButtonItemAlertDescSum.CategoryGuid = new System.Guid("147a2f69-2280-449c-8b7b-8c811a96381a");
			this.barButtonItemAlertDescSum.DefaultString = "Description";
			this.barButtonItemAlertDescSum.Id = 318;
			this.barButtonItemAlertDescSum.ImageIndex = 66;
			this.barButtonItemAlertDescSum.Name = "barButtonItemAlertDescSum";
			this.barButtonItemAlertDescSum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAlertDescSum_ItemClick);
			// 
			// barSubItem_MB_Center
			// 
			this.barSubItem_MB_Center.Caption = "Center";
			this.barSubItem_MB_Center.CategoryGuid = new System.Guid("53475f77-7efe-42c9-87a7-b0fe9070d005");
			this.barSubItem_MB_Center.Id = 355;
			this.barSubItem_MB_Center.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_CenterInstall),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_CenterLicence),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_CenterUpgrade),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_CenterUpdate)});
			this.barSubItem_MB_Center.Name = "barSubItem_MB_Center";
			// 
			// barSubItem_MB_CenterInstall
			// 
			this.barSubItem_MB_CenterInstall.Caption = "Install";
			this.barSubItem_MB_CenterInstall.CategoryGuid = new System.Guid("53475f77-7efe-42c9-87a7-b0fe9070d005");
			this.barSubItem_MB_CenterInstall.Id = 360;
			this.barSubItem_MB_CenterInstall.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MB_CenterInstall)});
			this.barSubItem_MB_CenterInstall.Name = "barSubItem_MB_CenterInstall";
			// 
			// barLinkContainerItem_MB_CenterInstall
			// 
			this.barLinkContainerItem_MB_CenterInstall.Caption = "Install Group";
			this.barLinkContainerItem_MB_CenterInstall.CategoryGuid = new System.Guid("53475f77-7efe-42c9-87a7-b0fe9070d005");
			this.barLinkContainerItem_MB_CenterInstall.Id = 356;
			this.barLinkContainerItem_MB_CenterInstall.Name = "barLinkContainerItem_MB_CenterInstall";
			// 
			// barSubItem_MB_CenterLicence
			// 
			this.barSubItem_MB_CenterLicence.Caption = "Licence";
			this.barSubItem_MB_CenterLicence.CategoryGuid = new System.Guid("53475f77-7efe-42c9-87a7-b0fe9070d005");
			this.barSubItem_MB_CenterLicence.Id = 361;
			this.barSubItem_MB_CenterLicence.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MB_CenterLicence)});
			this.barSubItem_MB_CenterLicence.Name = "barSubItem_MB_CenterLicence";
			// 
			// barLinkContainerItem_MB_CenterLicence
			// 
			this.barLinkContainerItem_MB_CenterLicence.Caption = "Licence Group";
			this.barLinkContainerItem_MB_CenterLicence.CategoryGuid = new System.Guid("53475f77-7efe-42c9-87a7-b0fe9070d005");
			this.barLinkContainerItem_MB_CenterLicence.Id = 357;
			this.barLinkContainerItem_MB_CenterLicence.Name = "barLinkContainerItem_MB_CenterLicence";
			// 
			// barSubItem_MB_CenterUpgrade
			// 
			this.barSubItem_MB_CenterUpgrade.Caption = "Upgrade";
			this.barSubItem_MB_CenterUpgrade.CategoryGuid = new System.Guid("53475f77-7efe-42c9-87a7-b0fe9070d005");
			this.barSubItem_MB_CenterUpgrade.Id = 362;
			this.barSubItem_MB_CenterUpgrade.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MB_CenterUpgrade)});
			this.barSubItem_MB_CenterUpgrade.Name = "barSubItem_MB_CenterUpgrade";
			// 
			// barLinkContainerItem_MB_CenterUpgrade
			// 
			this.barLinkContainerItem_MB_CenterUpgrade.Caption = "Upgrade Group";
			this.barLinkContainerItem_MB_CenterUpgrade.CategoryGuid = new System.Guid("53475f77-7efe-42c9-87a7-b0fe9070d005");
			this.barLinkContainerItem_MB_CenterUpgrade.Id = 358;
			this.barLinkContainerItem_MB_CenterUpgrade.Name = "barLinkContainerItem_MB_CenterUpgrade";
			// 
			// barSubItem_MB_CenterUpdate
			// 
			this.barSubItem_MB_CenterUpdate.Caption = "Update";
			this.barSubItem_MB_CenterUpdate.CategoryGuid = new System.Guid("53475f77-7efe-42c9-87a7-b0fe9070d005");
			this.barSubItem_MB_CenterUpdate.Id = 363;
			this.barSubItem_MB_CenterUpdate.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MB_CenterUpdate)});
			this.barSubItem_MB_CenterUpdate.Name = "barSubItem_MB_CenterUpdate";
			// 
			// barLinkContainerItem_MB_CenterUpdate
			// 
			this.barLinkContainerItem_MB_CenterUpdate.Caption = "Update Group";
			this.barLinkContainerItem_MB_CenterUpdate.CategoryGuid = new System.Guid("53475f77-7efe-42c9-87a7-b0fe9070d005");
			this.barLinkContainerItem_MB_CenterUpdate.Id = 359;
			this.barLinkContainerItem_MB_CenterUpdate.Name = "barLinkContainerItem_MB_CenterUpdate";
			// 
			// barStaticItem_MHMT_Forest
			// 
			this.barStaticItem_MHMT_Forest.Caption = "Forest";
			this.barStaticItem_MHMT_Forest.CategoryGuid = new System.Guid("fac38ecc-5a9b-4f80-b743-0c3ad1161eee");
			this.barStaticItem_MHMT_Forest.DefaultString = "Forest";
			this.barStaticItem_MHMT_Forest.Id = 249;
			this.barStaticItem_MHMT_Forest.Name = "barStaticItem_MHMT_Forest";
			this.barStaticItem_MHMT_Forest.OwnFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World);
			this.barStaticItem_MHMT_Forest.TextAlignment = System.Drawing.StringAlignment.Near;
			this.barStaticItem_MHMT_Forest.UseOwnFont = true;
			// 
			// barLinkContainerItem_MBMT_Forest
			// 
			this.barLinkContainerItem_MBMT_Forest.Caption = "Forest";
			this.barLinkContainerItem_MBMT_Forest.CategoryGuid = new System.Guid("fac38ecc-5a9b-4f80-b743-0c3ad1161eee");
			this.barLinkContainerItem_MBMT_Forest.Id = 210;
			this.barLinkContainerItem_MBMT_Forest.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Logfilter),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Filters),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Devices),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Printers),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Quarantines),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_RuleGroups)});
			this.barLinkContainerItem_MBMT_Forest.Name = "barLinkContainerItem_MBMT_Forest";
			// 
			// barSubItem_MB_Logfilter
			// 
			this.barSubItem_MB_Logfilter.Caption = "Log Filters";
			this.barSubItem_MB_Logfilter.CategoryGuid = new System.Guid("e92e24c7-4f26-45b3-a769-fe008f414855");
			this.barSubItem_MB_Logfilter.Id = 347;
			this.barSubItem_MB_Logfilter.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBLF_LogFilterGroup)});
			this.barSubItem_MB_Logfilter.Name = "barSubItem_MB_Logfilter";
			// 
			// barLinkContainerItem_MBTBLF_LogFilterGroup
			// 
			this.barLinkContainerItem_MBTBLF_LogFilterGroup.Caption = "Log Filter Group";
			this.barLinkContainerItem_MBTBLF_LogFilterGroup.CategoryGuid = new System.Guid("e92e24c7-4f26-45b3-a769-fe008f414855");
			this.barLinkContainerItem_MBTBLF_LogFilterGroup.Id = 230;
			this.barLinkContainerItem_MBTBLF_LogFilterGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBLF_NewLogFilter),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.barLinkContainerItem_MBTBLF_LogFilterGroup.Name = "barLinkContainerItem_MBTBLF_LogFilterGroup";
			// 
			// barSubItem_MB_Filters
			// 
			this.barSubItem_MB_Filters.Caption = "Filters";
			this.barSubItem_MB_Filters.CategoryGuid = new System.Guid("d8bbfe2e-f169-4528-baa7-4816d7505182");
			this.barSubItem_MB_Filters.Id = 348;
			this.barSubItem_MB_Filters.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBFI_FilterGroup)});
			this.barSubItem_MB_Filters.Name = "barSubItem_MB_Filters";
			// 
			// barLinkContainerItem_MBTBFI_FilterGroup
			// 
			this.barLinkContainerItem_MBTBFI_FilterGroup.Caption = "Filter Group";
			this.barLinkContainerItem_MBTBFI_FilterGroup.CategoryGuid = new System.Guid("d8bbfe2e-f169-4528-baa7-4816d7505182");
			this.barLinkContainerItem_MBTBFI_FilterGroup.Id = 231;
			this.barLinkContainerItem_MBTBFI_FilterGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBFI_NewFilter),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.barLinkContainerItem_MBTBFI_FilterGroup.Name = "barLinkContainerItem_MBTBFI_FilterGroup";
			// 
			// barSubItem_MB_Devices
			// 
			this.barSubItem_MB_Devices.Caption = "Devices";
			this.barSubItem_MB_Devices.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barSubItem_MB_Devices.Id = 349;
			this.barSubItem_MB_Devices.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MB_Devices_Toolbar)});
			this.barSubItem_MB_Devices.Name = "barSubItem_MB_Devices";
			// 
			// barLinkContainerItem_MB_Devices_Toolbar
			// 
			this.barLinkContainerItem_MB_Devices_Toolbar.Caption = "Devices";
			this.barLinkContainerItem_MB_Devices_Toolbar.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barLinkContainerItem_MB_Devices_Toolbar.Id = 354;
			this.barLinkContainerItem_MB_Devices_Toolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBTBDE_Device, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.barLinkContainerItem_MB_Devices_Toolbar.Name = "barLinkContainerItem_MB_Devices_Toolbar";
			// 
			// barSubItem_MB_Printers
			// 
			this.barSubItem_MB_Printers.Caption = "Printers";
			this.barSubItem_MB_Printers.CategoryGuid = new System.Guid("3720e913-95b6-4e2a-b127-3d23959c30b6");
			this.barSubItem_MB_Printers.Id = 351;
			this.barSubItem_MB_Printers.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBPRI_PrinterGroup)});
			this.barSubItem_MB_Printers.Name = "barSubItem_MB_Printers";
			// 
			// barLinkContainerItem_MBTBPRI_PrinterGroup
			// 
			this.barLinkContainerItem_MBTBPRI_PrinterGroup.Caption = "Printer Group";
			this.barLinkContainerItem_MBTBPRI_PrinterGroup.CategoryGuid = new System.Guid("3720e913-95b6-4e2a-b127-3d23959c30b6");
			this.barLinkContainerItem_MBTBPRI_PrinterGroup.Id = 228;
			this.barLinkContainerItem_MBTBPRI_PrinterGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBPRI_NewPrinter),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.barLinkContainerItem_MBTBPRI_PrinterGroup.Name = "barLinkContainerItem_MBTBPRI_PrinterGroup";
			// 
			// barSubItem_MB_Quarantines
			// 
			this.barSubItem_MB_Quarantines.Caption = "Quarantines";
			this.barSubItem_MB_Quarantines.CategoryGuid = new System.Guid("e0b27a2d-d276-443e-be26-111abadff4a8");
			this.barSubItem_MB_Quarantines.Id = 352;
			this.barSubItem_MB_Quarantines.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBQ_QuarantinesGroup)});
			this.barSubItem_MB_Quarantines.Name = "barSubItem_MB_Quarantines";
			// 
			// barLinkContainerItem_MBTBQ_QuarantinesGroup
			// 
			this.barLinkContainerItem_MBTBQ_QuarantinesGroup.Caption = "Quarantines Group";
			this.barLinkContainerItem_MBTBQ_QuarantinesGroup.CategoryGuid = new System.Guid("e0b27a2d-d276-443e-be26-111abadff4a8");
			this.barLinkContainerItem_MBTBQ_QuarantinesGroup.Id = 232;
			this.barLinkContainerItem_MBTBQ_QuarantinesGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBQ_NewQuarantines),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.barLinkContainerItem_MBTBQ_QuarantinesGroup.Name = "barLinkContainerItem_MBTBQ_QuarantinesGroup";
			// 
			// barSubItem_MB_RuleGroups
			// 
			this.barSubItem_MB_RuleGroups.Caption = "Rule Groups";
			this.barSubItem_MB_RuleGroups.CategoryGuid = new System.Guid("08b3532a-9018-40ea-9ab3-a2e74e8694f7");
			this.barSubItem_MB_RuleGroups.Id = 353;
			this.barSubItem_MB_RuleGroups.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBRG_RuleGroupsGroup)});
			this.barSubItem_MB_RuleGroups.Name = "barSubItem_MB_RuleGroups";
			// 
			// barLinkContainerItem_MBTBRG_RuleGroupsGroup
			// 
			this.barLinkContainerItem_MBTBRG_RuleGroupsGroup.Caption = "Rule Groups Group";
			this.barLinkContainerItem_MBTBRG_RuleGroupsGroup.CategoryGuid = new System.Guid("08b3532a-9018-40ea-9ab3-a2e74e8694f7");
			this.barLinkContainerItem_MBTBRG_RuleGroupsGroup.Id = 224;
			this.barLinkContainerItem_MBTBRG_RuleGroupsGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBRG_NewGroup),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.barLinkContainerItem_MBTBRG_RuleGroupsGroup.Name = "barLinkContainerItem_MBTBRG_RuleGroupsGroup";
			// 
			// barStaticItem_MHMT_Maintenance
			// 
			this.barStaticItem_MHMT_Maintenance.Caption = "Maintenance";
			this.barStaticItem_MHMT_Maintenance.CategoryGuid = new System.Guid("fac38ecc-5a9b-4f80-b743-0c3ad1161eee");
			this.barStaticItem_MHMT_Maintenance.DefaultString = "Maintenance";
			this.barStaticItem_MHMT_Maintenance.Id = 248;
			this.barStaticItem_MHMT_Maintenance.Name = "barStaticItem_MHMT_Maintenance";
			this.barStaticItem_MHMT_Maintenance.OwnFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.World);
			this.barStaticItem_MHMT_Maintenance.TextAlignment = System.Drawing.StringAlignment.Near;
			this.barStaticItem_MHMT_Maintenance.UseOwnFont = true;
			// 
			// barLinkContainerItem_MBMT_Maintenance
			// 
			this.barLinkContainerItem_MBMT_Maintenance.Caption = "Maintenance";
			this.barLinkContainerItem_MBMT_Maintenance.CategoryGuid = new System.Guid("fac38ecc-5a9b-4f80-b743-0c3ad1161eee");
			this.barLinkContainerItem_MBMT_Maintenance.Id = 209;
			this.barLinkContainerItem_MBMT_Maintenance.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Host),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Properties),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Servers),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Archives),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_Operators),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MB_ServerConsole)});
			this.barLinkContainerItem_MBMT_Maintenance.Name = "barLinkContainerItem_MBMT_Maintenance";
			// 
			// barSubItem_MB_Host
			// 
			this.barSubItem_MB_Host.Caption = "Hosts";
			this.barSubItem_MB_Host.CategoryGuid = new System.Guid("03acea64-0a82-42a6-b139-804afa7aaedd");
			this.barSubItem_MB_Host.Id = 331;
			this.barSubItem_MB_Host.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBHO_HostsGroup)});
			this.barSubItem_MB_Host.Name = "barSubItem_MB_Host";
			// 
			// barLinkContainerItem_MBTBHO_HostsGroup
			// 
			this.barLinkContainerItem_MBTBHO_HostsGroup.Caption = "Hosts Group";
			this.barLinkContainerItem_MBTBHO_HostsGroup.CategoryGuid = new System.Guid("03acea64-0a82-42a6-b139-804afa7aaedd");
			this.barLinkContainerItem_MBTBHO_HostsGroup.Id = 233;
			this.barLinkContainerItem_MBTBHO_HostsGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBHO_HostGroup_New),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMH_Activate),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMH_Actions)});
			this.barLinkContainerItem_MBTBHO_HostsGroup.Name = "barLinkContainerItem_MBTBHO_HostsGroup";
			// 
			// barButtonItem_MBMH_Activate
			// 
			this.barButtonItem_MBMH_Activate.Caption = "Activate";
			this.barButtonItem_MBMH_Activate.CategoryGuid = new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c");
			this.barButtonItem_MBMH_Activate.DefaultString = "Activate";
			this.barButtonItem_MBMH_Activate.Hint = "Activate";
			this.barButtonItem_MBMH_Activate.Id = 197;
			this.barButtonItem_MBMH_Activate.ImageIndex = 0;
			this.barButtonItem_MBMH_Activate.Name = "barButtonItem_MBMH_Activate";
			this.barButtonItem_MBMH_Activate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMH_Activate_ItemClick);
			// 
			// barSubItem_MBMH_Actions
			// 
			this.barSubItem_MBMH_Actions.Caption = "Settings";
			this.barSubItem_MBMH_Actions.CategoryGuid = new System.Guid("03acea64-0a82-42a6-b139-804afa7aaedd");
			this.barSubItem_MBMH_Actions.Enabled = false;
			this.barSubItem_MBMH_Actions.Id = 370;
			this.barSubItem_MBMH_Actions.ImageIndex = 73;
			this.barSubItem_MBMH_Actions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
			new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4)});
			this.barSubItem_MBMH_Actions.Name = "barSubItem_MBMH_Actions";
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption = "Agent";
			this.barSubItem1.Id = 371;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// barButtonItem3
			// 
			this.barButtonItem3.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.barButtonItem3.Caption = "On";
			this.barButtonItem3.DefaultString = "On";
			this.barButtonItem3.Id = 375;
			this.barButtonItem3.Name = "barButtonItem3";
			this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hostRunModify);
			// 
			// barButtonItem4
			// 
			this.barButtonItem4.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.barButtonItem4.Caption = "Off";
			this.barButtonItem4.DefaultString = "Off";
			this.barButtonItem4.Id = 376;
			this.barButtonItem4.Name = "barButtonItem4";
			this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hostRunModify);
			// 
			// barSubItem2
			// 
			this.barSubItem2.Caption = "Running Mode";
		}
	}
}
