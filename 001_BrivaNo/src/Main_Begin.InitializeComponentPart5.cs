/*
 * Sets captions, IDs, categories, links and click handlers for the form's DevExpress menus and
 * toolbars.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrivaNo.Communication;


namespace BrivaNo
{
	public partial class Main_Begin : BrivaNo.Communication.PositionLoader.LoadXtraForm
	{
          /// <summary>
          /// Check buttons within each of the first three submenus share one click handler.
          /// </summary>
          private void InitializeComponentPart5()
          {
            barSubItem2.Id = 372;
            barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6)});
            barSubItem2.Name = "barSubItem2";
            barButtonItem5.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            barButtonItem5.Caption = "Visible";
            barButtonItem5.DefaultString = "Visible";
            barButtonItem5.Id = 377;
            barButtonItem5.Name = "barButtonItem5";
            barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hostRunningModeModify);
            barButtonItem6.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            barButtonItem6.Caption = "Silent";
            barButtonItem6.DefaultString = "Silent";
            barButtonItem6.Id = 378;
            barButtonItem6.Name = "barButtonItem6";
            barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hostRunningModeModify);
            barSubItem3.Caption = "File System";
            barSubItem3.Id = 373;
            barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8)});
            barSubItem3.Name = "barSubItem3";
            barButtonItem7.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            barButtonItem7.Caption = "Agent Install Time";
            barButtonItem7.DefaultString = "Agent Install Time";
            barButtonItem7.Id = 379;
            barButtonItem7.Name = "barButtonItem7";
            barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hostFileSystemModify);
            barButtonItem8.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            barButtonItem8.Caption = "Host Boot Time";
            barButtonItem8.DefaultString = "Host Boot Time";
            barButtonItem8.Id = 380;
            barButtonItem8.Name = "barButtonItem8";
            barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hostFileSystemModify);
            barSubItem4.Caption = "Access";
            barSubItem4.Id = 374;
            barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem11)});
            barSubItem4.Name = "barSubItem4";
            barButtonItem9.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            barButtonItem9.Caption = "Normal";
            barButtonItem9.DefaultString = "Normal";
            barButtonItem9.Id = 381;
            barButtonItem9.Name = "barButtonItem9";
            barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hostAccessModify);
            barButtonItem10.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            barButtonItem10.Caption = "Read Only";
            barButtonItem10.DefaultString = "Read Only";
            barButtonItem10.Id = 382;
            barButtonItem10.Name = "barButtonItem10";
            barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hostAccessModify);
            barButtonItem11.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            barButtonItem11.Caption = "Blocked";
            barButtonItem11.DefaultString = "Blocked";
            barButtonItem11.Id = 383;
            barButtonItem11.Name = "barButtonItem11";
            barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.hostAccessModify);
            //
  			// barSubItem_MB_Properties
			// 
			barSubItem_MB_Properties.Caption = "Properties";
			barSubItem_MB_Properties.CategoryGuid = new System.Guid("9d16771a-1bcc-42b6-a61d-5cb55bff7065");
			barSubItem_MB_Properties.Id = 332;
			barSubItem_MB_Properties.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBPRO_PropertieGroup)});
			barSubItem_MB_Properties.Name = "barSubItem_MB_Properties";
			// 
			// barLinkContainerItem_MBTBPRO_PropertieGroup
			// 
			barLinkContainerItem_MBTBPRO_PropertieGroup.Caption = "Properties Group";
			barLinkContainerItem_MBTBPRO_PropertieGroup.CategoryGuid = new System.Guid("9d16771a-1bcc-42b6-a61d-5cb55bff7065");
			barLinkContainerItem_MBTBPRO_PropertieGroup.Id = 234;
			barLinkContainerItem_MBTBPRO_PropertieGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPAR_RunNow),
            new DevExpress.XtraBars.LinkPersistInfo(this.ButtonSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ButtonSaveAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Clear),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBPRO_ViewProperties, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBPRO_ViewDependecies),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBPRO_ViewStatistics),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_CloseAll)});
			barLinkContainerItem_MBTBPRO_PropertieGroup.Name = "barLinkContainerItem_MBTBPRO_PropertieGroup";
			// 
			// barButtonItem_MBPAR_RunNow
			// 
			barButtonItem_MBPAR_RunNow.Caption = "Run";
			barButtonItem_MBPAR_RunNow.CategoryGuid = new System.Guid("cbd3c3a5-ff55-48c4-918d-46e814358a4d");
			barButtonItem_MBPAR_RunNow.DefaultString = "Run";
			barButtonItem_MBPAR_RunNow.Hint = "Run";
			barButtonItem_MBPAR_RunNow.Id = 50;
			barButtonItem_MBPAR_RunNow.ImageIndex = 29;
			barButtonItem_MBPAR_RunNow.Name = "barButtonItem_MBPAR_RunNow";
			barButtonItem_MBPAR_RunNow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItem_MBPAR_RunNow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBPAR_RunNow_ItemClick);
			// 
			// barButtonItem_MBTBPRO_ViewProperties
			// 
			barButtonItem_MBTBPRO_ViewProperties.Caption = "Properties";
			barButtonItem_MBTBPRO_ViewProperties.CategoryGuid = new System.Guid("9d16771a-1bcc-42b6-a61d-5cb55bff7065");
			barButtonItem_MBTBPRO_ViewProperties.DefaultString = "Properties";
			barButtonItem_MBTBPRO_ViewProperties.Hint = "Properties";
			barButtonItem_MBTBPRO_ViewProperties.Id = 126;
			barButtonItem_MBTBPRO_ViewProperties.ImageIndex = 44;
			barButtonItem_MBTBPRO_ViewProperties.Name = "barButtonItem_MBTBPRO_ViewProperties";
            barButtonItem_MBTBPRO_ViewProperties.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBTBPRO_ViewProperties_ItemClick);
			// 
			// barButtonItem_MBTBPRO_ViewDependecies
			// 
			barButtonItem_MBTBPRO_ViewDependecies.Caption = "Dependencies";
			barButtonItem_MBTBPRO_ViewDependecies.CategoryGuid = new System.Guid("9d16771a-1bcc-42b6-a61d-5cb55bff7065");
			barButtonItem_MBTBPRO_ViewDependecies.DefaultString = "Dependencies";
			barButtonItem_MBTBPRO_ViewDependecies.Hint = "Dependencies";
			barButtonItem_MBTBPRO_ViewDependecies.Id = 127;
			barButtonItem_MBTBPRO_ViewDependecies.ImageIndex = 28;
			barButtonItem_MBTBPRO_ViewDependecies.Name = "barButtonItem_MBTBPRO_ViewDependecies";
            barButtonItem_MBTBPRO_ViewDependecies.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBTBPRO_ViewDependecies_ItemClick);
			// 
			// barButtonItem_MBTBPRO_ViewStatistics
			// 
			barButtonItem_MBTBPRO_ViewStatistics.Caption = "Statistics";
			barButtonItem_MBTBPRO_ViewStatistics.CategoryGuid = new System.Guid("9d16771a-1bcc-42b6-a61d-5cb55bff7065");
			barButtonItem_MBTBPRO_ViewStatistics.DefaultString = "Statistics";
			barButtonItem_MBTBPRO_ViewStatistics.Hint = "Statistics";
			barButtonItem_MBTBPRO_ViewStatistics.Id = 128;
			barButtonItem_MBTBPRO_ViewStatistics.ImageIndex = 61;
			barButtonItem_MBTBPRO_ViewStatistics.Name = "barButtonItem_MBTBPRO_ViewStatistics";
            barButtonItem_MBTBPRO_ViewStatistics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBTBPRO_ViewStatistics_ItemClick);
			// 
			// barSubItem_MB_Servers
			// 
			barSubItem_MB_Servers.Caption = "Servers";
			barSubItem_MB_Servers.CategoryGuid = new System.Guid("ccbe23c7-9507-481e-9089-0c875b2dc4c6");
			barSubItem_MB_Servers.Id = 337;
			barSubItem_MB_Servers.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBSE_SeverGroup)});
			barSubItem_MB_Servers.Name = "barSubItem_MB_Servers";
			// 
			// barLinkContainerItem_MBTBSE_SeverGroup
			// 
			barLinkContainerItem_MBTBSE_SeverGroup.Caption = "Servers Group";
			barLinkContainerItem_MBTBSE_SeverGroup.CategoryGuid = new System.Guid("ccbe23c7-9507-481e-9089-0c875b2dc4c6");
			barLinkContainerItem_MBTBSE_SeverGroup.Id = 220;
			barLinkContainerItem_MBTBSE_SeverGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBSE_NewServer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ServerDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ServerShutDown, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ServerStart),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ServerSysMark, true)});
			barLinkContainerItem_MBTBSE_SeverGroup.Name = "barLinkContainerItem_MBTBSE_SeverGroup";
			// 
			// barButtonItem_MB_ServerDelete
			// 
			barButtonItem_MB_ServerDelete.Caption = "Delete";
			barButtonItem_MB_ServerDelete.CategoryGuid = new System.Guid("ccbe23c7-9507-481e-9089-0c875b2dc4c6");
			barButtonItem_MB_ServerDelete.DefaultString = "Delete";
			barButtonItem_MB_ServerDelete.Hint = "Delete";
			barButtonItem_MB_ServerDelete.Id = 345;
			barButtonItem_MB_ServerDelete.ImageIndex = 56;
			barButtonItem_MB_ServerDelete.Name = "barButtonItem_MB_ServerDelete";
            barButtonItem_MB_ServerDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBME_Delete_ItemClick);
			// 
			// barButtonItem_MB_ServerShutDown
			// 
			barButtonItem_MB_ServerShutDown.Caption = "Stop";
			barButtonItem_MB_ServerShutDown.CategoryGuid = new System.Guid("ccbe23c7-9507-481e-9089-0c875b2dc4c6");
			barButtonItem_MB_ServerShutDown.DefaultString = "Stop";
			barButtonItem_MB_ServerShutDown.Hint = "Stop Server";
			barButtonItem_MB_ServerShutDown.Id = 333;
			barButtonItem_MB_ServerShutDown.ImageIndex = 72;
			barButtonItem_MB_ServerShutDown.Name = "barButtonItem_MB_ServerShutDown";
			// 
			// barButtonItem_MB_ServerStart
			// 
			barButtonItem_MB_ServerStart.Caption = "Start";
			barButtonItem_MB_ServerStart.CategoryGuid = new System.Guid("ccbe23c7-9507-481e-9089-0c875b2dc4c6");
			barButtonItem_MB_ServerStart.DefaultString = "Start";
			barButtonItem_MB_ServerStart.Id = 334;
			barButtonItem_MB_ServerStart.Name = "barButtonItem_MB_ServerStart";
			// 
			// barButtonItem_MB_ServerSysMark
			// 
			barButtonItem_MB_ServerSysMark.Caption = "Server State";
			barButtonItem_MB_ServerSysMark.CategoryGuid = new System.Guid("ccbe23c7-9507-481e-9089-0c875b2dc4c6");
			barButtonItem_MB_ServerSysMark.DefaultString = "Server State";
			barButtonItem_MB_ServerSysMark.Hint = "Server State";
			barButtonItem_MB_ServerSysMark.Id = 335;
			barButtonItem_MB_ServerSysMark.ImageIndex = 71;
			barButtonItem_MB_ServerSysMark.Name = "barButtonItem_MB_ServerSysMark";
			// 
			// barSubItem_MB_Archives
			// 
			barSubItem_MB_Archives.Caption = "Archives";
			barSubItem_MB_Archives.CategoryGuid = new System.Guid("aa8e00fe-5a30-496b-8b28-8b71f1de171e");
			barSubItem_MB_Archives.Id = 343;
			barSubItem_MB_Archives.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBARC_ArchiveGroup)});
			barSubItem_MB_Archives.Name = "barSubItem_MB_Archives";
			// 
			// barLinkContainerItem_MBTBARC_ArchiveGroup
			// 
			barLinkContainerItem_MBTBARC_ArchiveGroup.Caption = "Archives Group";
			barLinkContainerItem_MBTBARC_ArchiveGroup.CategoryGuid = new System.Guid("aa8e00fe-5a30-496b-8b28-8b71f1de171e");
			barLinkContainerItem_MBTBARC_ArchiveGroup.Id = 222;
			barLinkContainerItem_MBTBARC_ArchiveGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ArchiveStat),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
			barLinkContainerItem_MBTBARC_ArchiveGroup.Name = "barLinkContainerItem_MBTBARC_ArchiveGroup";
			// 
			// barButtonItem_MB_ArchiveStat
			// 
			barButtonItem_MB_ArchiveStat.Caption = "Statistics";
			barButtonItem_MB_ArchiveStat.CategoryGuid = new System.Guid("aa8e00fe-5a30-496b-8b28-8b71f1de171e");
			barButtonItem_MB_ArchiveStat.DefaultString = "Statistics";
			barButtonItem_MB_ArchiveStat.Hint = "Statistics";
			barButtonItem_MB_ArchiveStat.Id = 344;
			barButtonItem_MB_ArchiveStat.ImageIndex = 61;
			barButtonItem_MB_ArchiveStat.Name = "barButtonItem_MB_ArchiveStat";
			barButtonItem_MB_ArchiveStat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MB_ArchiveStat_ItemClick);
			// 
			// barButtonItem2
			// 
			barButtonItem2.Caption = "Change Source";
			barButtonItem2.CategoryGuid = new System.Guid("aa8e00fe-5a30-496b-8b28-8b71f1de171e");
			barButtonItem2.DefaultString = "Change Source";
			barButtonItem2.Id = 310;
			barButtonItem2.Name = "barButtonItem2";
            barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
			// 
			// barSubItem_MB_Operators
			// 
			barSubItem_MB_Operators.Caption = "Operators";
			barSubItem_MB_Operators.CategoryGuid = new System.Guid("38d3faea-2d0f-492f-aecc-247fdc44f821");
			barSubItem_MB_Operators.Id = 342;
			barSubItem_MB_Operators.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBOP_OperatorGroup)});
			barSubItem_MB_Operators.Name = "barSubItem_MB_Operators";
			// 
			// barLinkContainerItem_MBTBOP_OperatorGroup
			// 
			barLinkContainerItem_MBTBOP_OperatorGroup.Caption = "Operators Group";
			barLinkContainerItem_MBTBOP_OperatorGroup.CategoryGuid = new System.Guid("38d3faea-2d0f-492f-aecc-247fdc44f821");
			barLinkContainerItem_MBTBOP_OperatorGroup.Id = 225;
			barLinkContainerItem_MBTBOP_OperatorGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBOP_NewOperator),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete)});
			barLinkContainerItem_MBTBOP_OperatorGroup.Name = "barLinkContainerItem_MBTBOP_OperatorGroup";
			// 
			// barSubItem_MB_ServerConsole
			// 
			barSubItem_MB_ServerConsole.Caption = "Server Log";
			barSubItem_MB_ServerConsole.CategoryGuid = new System.Guid("ad042bdb-6f54-4d5e-be2f-11a83552657d");
			barSubItem_MB_ServerConsole.Id = 341;
			barSubItem_MB_ServerConsole.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MB_ServerConsole)});
			barSubItem_MB_ServerConsole.Name = "barSubItem_MB_ServerConsole";
			// 
			// barLinkContainerItem_MB_ServerConsole
			// 
			barLinkContainerItem_MB_ServerConsole.Caption = "Server Log Group";
			barLinkContainerItem_MB_ServerConsole.CategoryGuid = new System.Guid("ad042bdb-6f54-4d5e-be2f-11a83552657d");
			barLinkContainerItem_MB_ServerConsole.Id = 336;
			barLinkContainerItem_MB_ServerConsole.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBPM_Clear, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonServerConsoleAutoscroll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ResetCol)});
			barLinkContainerItem_MB_ServerConsole.Name = "barLinkContainerItem_MB_ServerConsole";
			// 
			// buttonServerConsoleAutoscroll
			// 
			buttonServerConsoleAutoscroll.Caption = "Scroll";
			buttonServerConsoleAutoscroll.CategoryGuid = new System.Guid("ad042bdb-6f54-4d5e-be2f-11a83552657d");
			buttonServerConsoleAutoscroll.Checked = true;
			buttonServerConsoleAutoscroll.Id = 268;
			buttonServerConsoleAutoscroll.Name = "buttonServerConsoleAutoscroll";
			// 
			// barButtonItem_MB_ResetCol
			// 
			barButtonItem_MB_ResetCol.Caption = "Reset Column";
			barButtonItem_MB_ResetCol.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
			barButtonItem_MB_ResetCol.DefaultString = "Reset Column";
			barButtonItem_MB_ResetCol.Id = 346;
			barButtonItem_MB_ResetCol.Name = "barButtonItem_MB_ResetCol";
            barButtonItem_MB_ResetCol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MB_DefCol_ItemClick);
			// 
			// barSubItem_MBMH_Help
			// 
			barSubItem_MBMH_Help.Caption = "Help";
			barSubItem_MBMH_Help.CategoryGuid = new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c");
			barSubItem_MBMH_Help.Id = 19;
			barSubItem_MBMH_Help.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMH_Help),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMH_Support),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMH_First),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMH_Tutorial),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMH_Get, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem__MBMH_Licence, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMH_About, true)});
			barSubItem_MBMH_Help.Name = "barSubItem_MBMH_Help";
			// 
			// barButtonItem_MBMH_Help
			// 
			barButtonItem_MBMH_Help.Caption = "Help";
			barButtonItem_MBMH_Help.CategoryGuid = new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c");
			barButtonItem_MBMH_Help.DefaultString = "Help";
			barButtonItem_MBMH_Help.Description = "Help";
			barButtonItem_MBMH_Help.Id = 387;
			barButtonItem_MBMH_Help.ImageIndex = 23;
			barButtonItem_MBMH_Help.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1));
			barButtonItem_MBMH_Help.Name = "barButtonItem_MBMH_Help";
			barButtonItem_MBMH_Help.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMH_Help_ItemClick);
			// 
			// barButtonItem_MBMH_Support
			// 
			barButtonItem_MBMH_Support.Caption = "Center";
			barButtonItem_MBMH_Support.CategoryGuid = new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c");
			barButtonItem_MBMH_Support.DefaultString = "Center";
			barButtonItem_MBMH_Support.Hint = "Center";
			barButtonItem_MBMH_Support.Id = 193;
			barButtonItem_MBMH_Support.Name = "barButtonItem_MBMH_Support";
			barButtonItem_MBMH_Support.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMH_Support_ItemClick);
			// 
			// barButtonItem_MBMH_First
			// 
			barButtonItem_MBMH_First.Caption = "First Install Tour";
			barButtonItem_MBMH_First.CategoryGuid = new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c");
			barButtonItem_MBMH_First.DefaultString = "First Install Tour";
			barButtonItem_MBMH_First.Id = 389;
			barButtonItem_MBMH_First.Name = "barButtonItem_MBMH_First";
			barButtonItem_MBMH_First.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMH_First_ItemClick);
			// 
			// barButtonItem_MBMH_Tutorial
			// 
			barButtonItem_MBMH_Tutorial.Caption = "Tutorial";
			barButtonItem_MBMH_Tutorial.CategoryGuid = new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c");
			barButtonItem_MBMH_Tutorial.DefaultString = "Tutorial";
			barButtonItem_MBMH_Tutorial.Hint = "Tutorial";
			barButtonItem_MBMH_Tutorial.Id = 388;
			barButtonItem_MBMH_Tutorial.Name = "barButtonItem_MBMH_Tutorial";
			barButtonItem_MBMH_Tutorial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMH_Tutorial_ItemClick);
			// 
			// barSubItem_MBMH_Get
			// 
			barSubItem_MBMH_Get.Caption = "Getting Started";
			barSubItem_MBMH_Get.CategoryGuid = new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c");
			barSubItem_MBMH_Get.Id = 395;
			barSubItem_MBMH_Get.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBGet_Install, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBGet_License, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBGet_Upgrade, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBGet_Update, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
			barSubItem_MBMH_Get.Name = "barSubItem_MBMH_Get";
			// 
			// barButtonItem_MBGet_Install
			// 
			barButtonItem_MBGet_Install.Caption = "Install";
			barButtonItem_MBGet_Install.CategoryGuid = new System.Guid("dc5f32ff-0fc0-4979-93b3-8a005e6975ca");
			barButtonItem_MBGet_Install.DefaultString = "Install";
			barButtonItem_MBGet_Install.Hint = "Install";
			barButtonItem_MBGet_Install.Id = 390;
			barButtonItem_MBGet_Install.ImageIndex = 75;
			barButtonItem_MBGet_Install.Name = "barButtonItem_MBGet_Install";
            barButtonItem_MBGet_Install.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBGet_Install_ItemClick);
			// 
			// barButtonItem_MBGet_License
			// 
			barButtonItem_MBGet_License.Caption = "License";
			barButtonItem_MBGet_License.CategoryGuid = new System.Guid("dc5f32ff-0fc0-4979-93b3-8a005e6975ca");
			barButtonItem_MBGet_License.DefaultString = "License";
			barButtonItem_MBGet_License.Hint = "License";
			barButtonItem_MBGet_License.Id = 391;
			barButtonItem_MBGet_License.ImageIndex = 76;
			barButtonItem_MBGet_License.Name = "barButtonItem_MBGet_License";
            barButtonItem_MBGet_License.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBGet_License_ItemClick);
			// 
			// barButtonItem_MBGet_Upgrade
			// 
			barButtonItem_MBGet_Upgrade.Caption = "Upgrade";
			barButtonItem_MBGet_Upgrade.CategoryGuid = new System.Guid("dc5f32ff-0fc0-4979-93b3-8a005e6975ca");
			barButtonItem_MBGet_Upgrade.DefaultString = "Upgrade";
			barButtonItem_MBGet_Upgrade.Hint = "Upgrade";
			barButtonItem_MBGet_Upgrade.Id = 392;
			barButtonItem_MBGet_Upgrade.ImageIndex = 78;
			barButtonItem_MBGet_Upgrade.Name = "barButtonItem_MBGet_Upgrade";
            barButtonItem_MBGet_Upgrade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBGet_Upgrade_ItemClick);
			// 
			// barButtonItem_MBGet_Update
			// 
			barButtonItem_MBGet_Update.Caption = "Update";
			barButtonItem_MBGet_Update.CategoryGuid = new System.Guid("dc5f32ff-0fc0-4979-93b3-8a005e6975ca");
			barButtonItem_MBGet_Update.DefaultString = "Update";
			barButtonItem_MBGet_Update.Hint = "Update";
			barButtonItem_MBGet_Update.Id = 393;
			barButtonItem_MBGet_Update.ImageIndex = 77;
			barButtonItem_MBGet_Update.Name = "barButtonItem_MBGet_Update";
            barButtonItem_MBGet_Update.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBGet_Update_ItemClick);
			// 
			// barSubItem__MBMH_Licence
			// 
			barSubItem__MBMH_Licence.Caption = "License";
			barSubItem__MBMH_Licence.CategoryGuid = new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c");
			barSubItem__MBMH_Licence.Id = 195;
			barSubItem__MBMH_Licence.ImageIndex = 76;
			barSubItem__MBMH_Licence.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMH_Register),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMH_Activate)});
			barSubItem__MBMH_Licence.Name = "barSubItem__MBMH_Licence";
			// 
			// barButtonItem_MBMH_Register
			// 
			barButtonItem_MBMH_Register.Caption = "Download";
			barButtonItem_MBMH_Register.CategoryGuid = new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c");
			barButtonItem_MBMH_Register.DefaultString = "Download";
			barButtonItem_MBMH_Register.Hint = "Download";
			barButtonItem_MBMH_Register.Id = 196;
			barButtonItem_MBMH_Register.Name = "barButtonItem_MBMH_Register";
            barButtonItem_MBMH_Register.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMH_Register_ItemClick);
			// 
			// barButtonItem_MBMH_About
			// 
			barButtonItem_MBMH_About.Caption = "About";
			barButtonItem_MBMH_About.CategoryGuid = new System.Guid("dc5f32ff-0fc0-4979-93b3-8a005e6975ca");
			barButtonItem_MBMH_About.DefaultString = "About";
			barButtonItem_MBMH_About.Hint = "About";
			barButtonItem_MBMH_About.Id = 198;
			barButtonItem_MBMH_About.ImageIndex = 79;
			barButtonItem_MBMH_About.Name = "barButtonItem_MBMH_About";
            barButtonItem_MBMH_About.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBMH_About_ItemClick);
			// 
			// ToolBar_Standard
			// 
			bar_MB_Standard.BarName = "barname_MB_Standard";
            bar_MB_Standard.CanDockStyle = (DevExpress.XtraBars.BarCanDockStyle.Top | DevExpress.XtraBars.BarCanDockStyle.Bottom);
			bar_MB_Standard.DockCol = 0;
			bar_MB_Standard.DockRow = 1;
			bar_MB_Standard.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			bar_MB_Standard.Enabled = true;
			bar_MB_Standard.FloatLocation = new System.Drawing.Point(247, 205);
			bar_MB_Standard.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainer_MBMF_NewGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.ButtonSave, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ButtonSaveAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBFM_SaveAndClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_CloseAll),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem__MBMF_Import, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Print, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_PrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Cut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Copy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1_MBME_Paste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_CopyObject),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Clear, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemFullScreen, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
			bar_MB_Standard.Offset = 1;
			bar_MB_Standard.Text = "Standard";
			// 
			// ToolBar_GetDS
			// 
			bar_MB_GetStart.BarName = "Getting Started";
			bar_MB_GetStart.DockCol = 1;
			bar_MB_GetStart.DockRow = 1;
			bar_MB_GetStart.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			bar_MB_GetStart.Enabled = true;
			bar_MB_GetStart.FloatLocation = new System.Drawing.Point(511, 211);
			bar_MB_GetStart.FloatSize = new System.Drawing.Size(392, 22);
			bar_MB_GetStart.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBGet_Install, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBGet_License, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBGet_Upgrade, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBGet_Update, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMH_About, true)});
			bar_MB_GetStart.Offset = 625;
			bar_MB_GetStart.Text = "Getting Started";
			// SpecialMenu
			// 
			bar_MB_Special.BarName = "barname_MB_Special";
			bar_MB_Special.DockCol = 0;
			bar_MB_Special.DockRow = 0;
			bar_MB_Special.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			bar_MB_Special.Enabled = false;
			bar_MB_Special.FloatLocation = new System.Drawing.Point(364, 203);
			bar_MB_Special.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBME_More)});
			bar_MB_Special.OptionsBar.AllowQuickCustomization = false;
			bar_MB_Special.OptionsBar.DisableCustomization = true;
			bar_MB_Special.OptionsBar.Hidden = true;
			bar_MB_Special.Text = "Special";
			bar_MB_Special.Visible = false;
			// 
			// barSubItem_MBME_More
			// 
			barSubItem_MBME_More.Caption = "More";
			barSubItem_MBME_More.CategoryGuid = new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56");
			barSubItem_MBME_More.Id = 256;
			barSubItem_MBME_More.Name = "barSubItem_MBME_More";
			// 
			// ToolBar_M
			// 
			bar_MB_Monitor.BarName = "Monitor";
			bar_MB_Monitor.DockCol = 0;
			bar_MB_Monitor.DockRow = 0;
			bar_MB_Monitor.Enabled = true;
			bar_MB_Monitor.FloatLocation = new System.Drawing.Point(44, 224);
			bar_MB_Monitor.FloatSize = new System.Drawing.Size(695, 22);
			bar_MB_Monitor.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPM_Start),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPM_Stop),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLinkContainerItem_MBPF_FLTGroup, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLinkContainerItem_MB_SpecialFLT, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticDepth, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.MonitorDepthEdit, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barCheckItem_MBPM_AutoScroll, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemMonitorDetailProcess, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemMonitorShowDesc, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ResetCol, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPM_Clear, true)});
			bar_MB_Monitor.Offset = 75;
			bar_MB_Monitor.Text = "Monitor";
			bar_MB_Monitor.Visible = false;
			// 
			// barStaticDepth
			// 
			barStaticDepth.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			barStaticDepth.Caption = "Depth";
			barStaticDepth.CategoryGuid = new System.Guid("3ff2fb24-eec8-422c-8037-23760b914752");
			barStaticDepth.DefaultString = "Depth";
			barStaticDepth.Id = 267;
			barStaticDepth.Name = "barStaticDepth";
			barStaticDepth.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// bar_TAB_Reports
			// 
			bar_TAB_Reports.BarName = "Reports";
			bar_TAB_Reports.DockCol = 0;
			bar_TAB_Reports.DockRow = 0;
			bar_TAB_Reports.Enabled = true;
			bar_TAB_Reports.FloatLocation = new System.Drawing.Point(44, 265);
			bar_TAB_Reports.FloatSize = new System.Drawing.Size(661, 22);
			bar_TAB_Reports.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBReports_New),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLinkContainerItem_MBPF_FLTGroup, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLinkContainerItem_MB_SpecialFLT, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Export, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemReportShowProc, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemReportShowDesc, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_DefCol, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Print, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_PrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_CloseAll)});
            bar_TAB_Reports.Offset = 423;
			bar_TAB_Reports.Text = "Reports";
			bar_TAB_Reports.Visible = false;
			// 
			// bar_TAB_FLT
			// 
			bar_TAB_FLT.BarName = "FLT";
			bar_TAB_FLT.DockCol = 0;
			bar_TAB_FLT.DockRow = 0;
			bar_TAB_FLT.Enabled = true;
			bar_TAB_FLT.FloatLocation = new System.Drawing.Point(44, 305);
			bar_TAB_FLT.FloatSize = new System.Drawing.Size(291, 22);
			bar_TAB_FLT.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLinkContainerItem_MBPF_FLTGroup, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Export, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_DefCol, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Print, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_PrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_CloseAll)});
            bar_TAB_FLT.Offset = 663;
			bar_TAB_FLT.Text = "FLT";
			bar_TAB_FLT.Visible = false;
			// 
			// bar_TAB_AutoReport
			// 
			bar_TAB_AutoReport.BarName = "Auto Reports";
			bar_TAB_AutoReport.DockCol = 0;
			bar_TAB_AutoReport.DockRow = 0;
			bar_TAB_AutoReport.Enabled = true;
			bar_TAB_AutoReport.FloatLocation = new System.Drawing.Point(44, 345);
			bar_TAB_AutoReport.FloatSize = new System.Drawing.Size(662, 22);
			bar_TAB_AutoReport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPAR_AutoReport_New),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBPAR_RunNow, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLinkContainerItem_MBPF_FLTGroup, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Export, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemAutoReportProcessSum, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemAutoReportDescSum, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_DefCol, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Print, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_PrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_CloseAll)});
			bar_TAB_AutoReport.Offset = 43;
			bar_TAB_AutoReport.Text = "Auto Reports";
			bar_TAB_AutoReport.Visible = false;
			// 
			// bar_TAB_Alerts
			// 
			bar_TAB_Alerts.BarName = "Alerts";
			bar_TAB_Alerts.DockCol = 0;
			bar_TAB_Alerts.DockRow = 0;
			bar_TAB_Alerts.Enabled = true;
			bar_TAB_Alerts.FloatLocation = new System.Drawing.Point(44, 386);
			bar_TAB_Alerts.FloatSize = new System.Drawing.Size(615, 22);
			bar_TAB_Alerts.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPA_Alert_New),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barLinkContainerItem_MBPF_FLTGroup, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Export, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemAlertProcSum, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemAlertDescSum, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_DefCol, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Print, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_PrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_CloseAll)});
			bar_TAB_Alerts.Offset = 69;
			bar_TAB_Alerts.Text = "Alerts";
			bar_TAB_Alerts.Visible = false;
			// 
			// ToolBar_Logfilter
			// 
			bar_MB_Logfilter.BarName = "Log Filters";
			bar_MB_Logfilter.DockCol = 0;
			bar_MB_Logfilter.DockRow = 0;
			bar_MB_Logfilter.Enabled = true;
			bar_MB_Logfilter.FloatLocation = new System.Drawing.Point(600, 223);
			bar_MB_Logfilter.FloatSize = new System.Drawing.Size(217, 22);
			bar_MB_Logfilter.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBLF_NewLogFilter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
			bar_MB_Logfilter.Offset = 761;
			bar_MB_Logfilter.Text = "Log Filters";
			bar_MB_Logfilter.Visible = false;
			// 
			// ToolBar_Filters
			// 
			bar_MB_Filters.BarName = "Filters";
			bar_MB_Filters.DockCol = 0;
			bar_MB_Filters.DockRow = 1;
			bar_MB_Filters.Enabled = true;
			bar_MB_Filters.FloatLocation = new System.Drawing.Point(600, 264);
			bar_MB_Filters.FloatSize = new System.Drawing.Size(217, 22);
          }
  }
}
