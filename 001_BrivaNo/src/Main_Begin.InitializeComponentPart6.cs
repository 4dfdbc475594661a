/*
 * Sets up the form's DevExpress toolbars, status bar, dock manager and tabbed dock panels, and
 * attaches Enter and Leave handlers to most panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

using System.Threading;



//tree list
using DevExpress.XtraTreeList;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;



namespace BrivaNo
{
	public partial class Main_Begin : BrivaNo.Communication.PositionLoader.LoadXtraForm
	{
		/// <summary>
		/// Images and image lists come from the form's resources, read through a ResourceManager
		/// keyed on the Main_Begin type.
		/// </summary>
		private void InitializeComponentPart6()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Main_Begin));
			
			this.bar_MB_Filters.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBFI_NewFilter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.bar_MB_Filters.Offset = 122;
			this.bar_MB_Filters.Text = "Filters";
			this.bar_MB_Filters.Visible = false;
			// 
			// bar_MB_Devices
			// 
			this.bar_MB_Devices.BarName = "Devices";
			this.bar_MB_Devices.DockCol = 0;
			this.bar_MB_Devices.DockRow = 1;
			this.bar_MB_Devices.Enabled = true;
			this.bar_MB_Devices.FloatLocation = new System.Drawing.Point(600, 305);
			this.bar_MB_Devices.FloatSize = new System.Drawing.Size(258, 22);
			this.bar_MB_Devices.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBTBDE_Device, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.bar_MB_Devices.Offset = 670;
			this.bar_MB_Devices.Text = "Devices";
			this.bar_MB_Devices.Visible = false;
			// 
			// bar_MB_Printer
			// 
			this.bar_MB_Printer.BarName = "Printers";
			this.bar_MB_Printer.DockCol = 0;
			this.bar_MB_Printer.DockRow = 1;
			this.bar_MB_Printer.Enabled = true;
			this.bar_MB_Printer.FloatLocation = new System.Drawing.Point(600, 347);
			this.bar_MB_Printer.FloatSize = new System.Drawing.Size(217, 22);
			this.bar_MB_Printer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBPRI_NewPrinter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.bar_MB_Printer.Offset = 560;
			this.bar_MB_Printer.Text = "Printers";
			this.bar_MB_Printer.Visible = false;
			// 
			// bar_MB_Quarantines
			// 
			this.bar_MB_Quarantines.BarName = "Quarantines";
			this.bar_MB_Quarantines.DockCol = 0;
			this.bar_MB_Quarantines.DockRow = 2;
			this.bar_MB_Quarantines.Enabled = true;
			this.bar_MB_Quarantines.FloatLocation = new System.Drawing.Point(600, 388);
			this.bar_MB_Quarantines.FloatSize = new System.Drawing.Size(217, 22);
			this.bar_MB_Quarantines.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBQ_NewQuarantines),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.bar_MB_Quarantines.Offset = 602;
			this.bar_MB_Quarantines.Text = "Quarantines";
			this.bar_MB_Quarantines.Visible = false;
			// 
			// bar_MB_Rules
			// 
			this.bar_MB_Rules.BarName = "Rule Groups";
			this.bar_MB_Rules.DockCol = 0;
			this.bar_MB_Rules.DockRow = 2;
			this.bar_MB_Rules.Enabled = true;
			this.bar_MB_Rules.FloatLocation = new System.Drawing.Point(600, 430);
			this.bar_MB_Rules.FloatSize = new System.Drawing.Size(217, 22);
			this.bar_MB_Rules.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBRG_NewGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMF_Export, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
			this.bar_MB_Rules.Offset = 673;
			this.bar_MB_Rules.Text = "Rule Groups";
			this.bar_MB_Rules.Visible = false;
			// 
			// bar_MB_Hosts
			// 
			this.bar_MB_Hosts.BarName = "Hosts";
			this.bar_MB_Hosts.DockCol = 0;
			this.bar_MB_Hosts.DockRow = 4;
			this.bar_MB_Hosts.Enabled = true;
			this.bar_MB_Hosts.FloatLocation = new System.Drawing.Point(44, 445);
			this.bar_MB_Hosts.FloatSize = new System.Drawing.Size(144, 22);
			this.bar_MB_Hosts.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBHO_HostGroup_New),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem_MBMH_Actions, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
			this.bar_MB_Hosts.Offset = 16;
			this.bar_MB_Hosts.Text = "Hosts";
			this.bar_MB_Hosts.Visible = false;
			// 
			// bar_MB_Properties
			// 
			this.bar_MB_Properties.BarName = "Properties";
			this.bar_MB_Properties.DockCol = 0;
			this.bar_MB_Properties.DockRow = 0;
			this.bar_MB_Properties.Enabled = true;
			this.bar_MB_Properties.FloatLocation = new System.Drawing.Point(44, 487);
			this.bar_MB_Properties.FloatSize = new System.Drawing.Size(337, 22);
			this.bar_MB_Properties.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPAR_RunNow),
            new DevExpress.XtraBars.LinkPersistInfo(this.ButtonSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.ButtonSaveAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBFM_SaveAndClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Clear, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBPRO_ViewProperties, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBPRO_ViewDependecies),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBPRO_ViewStatistics)});
			this.bar_MB_Properties.Offset = 181;
			this.bar_MB_Properties.Text = "Properties";
			this.bar_MB_Properties.Visible = false;
			// 
			// bar_MB_Servers
			// 
			this.bar_MB_Servers.BarName = "Servers";
			this.bar_MB_Servers.DockCol = 0;
			this.bar_MB_Servers.DockRow = 0;
			this.bar_MB_Servers.Enabled = true;
			this.bar_MB_Servers.FloatLocation = new System.Drawing.Point(44, 528);
			this.bar_MB_Servers.FloatSize = new System.Drawing.Size(176, 22);
			this.bar_MB_Servers.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBSE_NewServer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ServerDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ServerShutDown, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ServerSysMark)});
			this.bar_MB_Servers.Offset = 730;
			this.bar_MB_Servers.Text = "Servers";
			this.bar_MB_Servers.Visible = false;
			// 
			// bar_MB_archives
			// 
			this.bar_MB_archives.BarName = "Archives";
			this.bar_MB_archives.DockCol = 0;
			this.bar_MB_archives.DockRow = 0;
			this.bar_MB_archives.Enabled = true;
			this.bar_MB_archives.FloatLocation = new System.Drawing.Point(44, 570);
			this.bar_MB_archives.FloatSize = new System.Drawing.Size(231, 22);
			this.bar_MB_archives.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MB_ArchiveStat, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2, true)});
			this.bar_MB_archives.Offset = 685;
			this.bar_MB_archives.Text = "Archives";
			this.bar_MB_archives.Visible = false;
			// 
			// bar_MB_Operator
			// 
			this.bar_MB_Operator.BarName = "Operators";
			this.bar_MB_Operator.DockCol = 0;
			this.bar_MB_Operator.DockRow = 3;
			this.bar_MB_Operator.Enabled = true;
			this.bar_MB_Operator.FloatLocation = new System.Drawing.Point(44, 612);
			this.bar_MB_Operator.FloatSize = new System.Drawing.Size(120, 22);
			this.bar_MB_Operator.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBOP_NewOperator),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBME_Delete)});
			this.bar_MB_Operator.Offset = 747;
			this.bar_MB_Operator.Text = "Operators";
			this.bar_MB_Operator.Visible = false;
			// 
			// bar_MB_ServerConsole
			// 
			this.bar_MB_ServerConsole.BarName = "Server Log";
			this.bar_MB_ServerConsole.DockCol = 0;
			this.bar_MB_ServerConsole.DockRow = 0;
			this.bar_MB_ServerConsole.Enabled = true;
			this.bar_MB_ServerConsole.FloatLocation = new System.Drawing.Point(44, 653);
			this.bar_MB_ServerConsole.FloatSize = new System.Drawing.Size(238, 22);
			this.bar_MB_ServerConsole.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItem_MBPM_Clear, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.buttonServerConsoleAutoscroll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_ResetCol)});
			this.bar_MB_ServerConsole.Offset = 268;
			this.bar_MB_ServerConsole.Text = "Server Log";
			this.bar_MB_ServerConsole.Visible = false;
			// 
			// bar_MB_StatusBar
			// 
			this.bar_MB_StatusBar.BarName = "barname_MB_StatusBar";
			this.bar_MB_StatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.bar_MB_StatusBar.DockCol = 0;
			this.bar_MB_StatusBar.DockRow = 0;
			this.bar_MB_StatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.bar_MB_StatusBar.Enabled = true;
			this.bar_MB_StatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemText),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemFill),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem4),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barStaticItemStatusPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_monitorStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemClock)});
			this.bar_MB_StatusBar.OptionsBar.AllowQuickCustomization = false;
			this.bar_MB_StatusBar.OptionsBar.DrawDragBorder = false;
			this.bar_MB_StatusBar.OptionsBar.UseWholeRow = true;
			this.bar_MB_StatusBar.Text = "Statusbar";
			// 
			// barStaticItem1
			// 
			this.barStaticItem1.Caption = "DataSource: ";
			this.barStaticItem1.CategoryGuid = new System.Guid("3ff2fb24-eec8-422c-8037-23760b914752");
			this.barStaticItem1.Id = 260;
			this.barStaticItem1.Name = "barStaticItem1";
			this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barStaticItemText
			// 
			this.barStaticItemText.CategoryGuid = new System.Guid("03bc23a0-310e-49a3-a60e-d19b6b78e3c5");
			this.barStaticItemText.DefaultString = null;
			this.barStaticItemText.Id = 324;
			this.barStaticItemText.Name = "barStaticItemText";
			this.barStaticItemText.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barStaticItemUser
			// 
			this.barStaticItemUser.CategoryGuid = new System.Guid("03bc23a0-310e-49a3-a60e-d19b6b78e3c5");
			this.barStaticItemUser.DefaultString = null;
			this.barStaticItemUser.Id = 326;
			this.barStaticItemUser.Name = "barStaticItemUser";
			this.barStaticItemUser.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barStaticItemFill
			// 
			this.barStaticItemFill.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
			this.barStaticItemFill.CategoryGuid = new System.Guid("03bc23a0-310e-49a3-a60e-d19b6b78e3c5");
			this.barStaticItemFill.Id = 327;
			this.barStaticItemFill.Name = "barStaticItemFill";
			this.barStaticItemFill.TextAlignment = System.Drawing.StringAlignment.Center;
			this.barStaticItemFill.Width = 32;
			// 
			// barStaticItem4
			// 
			this.barStaticItem4.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
			this.barStaticItem4.Caption = "0 Alert(s)";
			this.barStaticItem4.CategoryGuid = new System.Guid("03bc23a0-310e-49a3-a60e-d19b6b78e3c5");
			this.barStaticItem4.Id = 309;
			this.barStaticItem4.Name = "barStaticItem4";
			this.barStaticItem4.TextAlignment = System.Drawing.StringAlignment.Center;
			this.barStaticItem4.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barStaticItem4.Width = 70;
			// 
			// barStaticItemStatusPrint
			// 
			this.barStaticItemStatusPrint.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
			this.barStaticItemStatusPrint.Caption = "Print";
			this.barStaticItemStatusPrint.CategoryGuid = new System.Guid("03bc23a0-310e-49a3-a60e-d19b6b78e3c5");
			this.barStaticItemStatusPrint.DefaultString = "Print";
			this.barStaticItemStatusPrint.Id = 328;
			this.barStaticItemStatusPrint.Name = "barStaticItemStatusPrint";
			this.barStaticItemStatusPrint.TextAlignment = System.Drawing.StringAlignment.Center;
			this.barStaticItemStatusPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barStaticItemStatusPrint.Width = 25;
			// 
			// barStaticItem_monitorStatus
			// 
			this.barStaticItem_monitorStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
			this.barStaticItem_monitorStatus.Caption = "Monitor";
			this.barStaticItem_monitorStatus.CategoryGuid = new System.Guid("03bc23a0-310e-49a3-a60e-d19b6b78e3c5");
			this.barStaticItem_monitorStatus.DefaultString = "Monitor";
			this.barStaticItem_monitorStatus.Id = 308;
			this.barStaticItem_monitorStatus.Name = "barStaticItem_monitorStatus";
			this.barStaticItem_monitorStatus.TextAlignment = System.Drawing.StringAlignment.Center;
			this.barStaticItem_monitorStatus.Width = 40;
			// 
			// barStaticItemClock
			// 
			this.barStaticItemClock.Caption = "hour";
			this.barStaticItemClock.CategoryGuid = new System.Guid("03bc23a0-310e-49a3-a60e-d19b6b78e3c5");
			this.barStaticItemClock.Id = 306;
			this.barStaticItemClock.Name = "barStaticItemClock";
			this.barStaticItemClock.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barAndDockingController_MB
			// 
			this.barAndDockingController_MB.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			this.barAndDockingController_MB.PaintStyleName = "Skin";
			this.barAndDockingController_MB.PropertiesBar.AllowLinkLighting = false;
			this.barAndDockingController_MB.PropertiesBar.MenuAnimationType = DevExpress.XtraBars.AnimationType.System;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(161)), ((System.Byte)(161)), ((System.Byte)(161)));
			this.barDockControlTop.Appearance.BackColor2 = System.Drawing.Color.Transparent;
			this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
			this.barDockControlTop.Appearance.Options.UseBackColor = true;
			this.barDockControlTop.Appearance.Options.UseImage = true;
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(161)), ((System.Byte)(161)), ((System.Byte)(161)));
			this.barDockControlBottom.Appearance.BackColor2 = System.Drawing.Color.Transparent;
			this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
			this.barDockControlBottom.Appearance.Options.UseBackColor = true;
			this.barDockControlBottom.Appearance.Options.UseImage = true;
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(161)), ((System.Byte)(161)), ((System.Byte)(161)));
			this.barDockControlLeft.Appearance.Options.UseBackColor = true;
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(161)), ((System.Byte)(161)), ((System.Byte)(161)));
			this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
			this.barDockControlRight.Appearance.Options.UseBackColor = true;
			this.barDockControlRight.Appearance.Options.UseImage = true;
			// 
			// dockManager_MB
			// 
			this.dockManager_MB.Controller = this.barAndDockingController_MB;
			this.dockManager_MB.Form = this;
			this.dockManager_MB.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel_MB_InstallLog});
			this.dockManager_MB.Images = this.imageList_MB_DockPanels;
			this.dockManager_MB.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1,
            this.panelContainer2,
            this.dockPanel_MB_ServerLog});
			this.dockManager_MB.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar"});
			this.dockPanel_MB_InstallLog.Controls.Add(this.controlContainer6);
			this.dockPanel_MB_InstallLog.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_InstallLog.ID = new System.Guid("ab7bd8fd-0ca3-4453-9379-8562ee3efeec");
			this.dockPanel_MB_InstallLog.Location = new System.Drawing.Point(0, 49);
			this.dockPanel_MB_InstallLog.Name = "dockPanel_MB_InstallLog";
			this.dockPanel_MB_InstallLog.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_InstallLog.SavedIndex = 1;
			this.dockPanel_MB_InstallLog.SavedParent = this.dockPanel_MB_ServerLog;
			this.dockPanel_MB_InstallLog.SavedTabbed = true;
			this.dockPanel_MB_InstallLog.Size = new System.Drawing.Size(673, 435);
			this.dockPanel_MB_InstallLog.Text = "Install Log";
			this.controlContainer6.Controls.Add(this.My_DP_InstallLog);
			this.controlContainer6.Location = new System.Drawing.Point(1, 23);
			this.controlContainer6.Name = "controlContainer6";
			this.controlContainer6.Size = new System.Drawing.Size(671, 411);
			this.controlContainer6.TabIndex = 0;
			this.My_DP_InstallLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.My_DP_InstallLog.Location = new System.Drawing.Point(0, 0);
			this.My_DP_InstallLog.Name = "My_DP_InstallLog";
			this.My_DP_InstallLog.Size = new System.Drawing.Size(671, 411);
			this.My_DP_InstallLog.TabIndex = 0;
			this.dockPanel_MB_ServerLog.Controls.Add(this.controlContainer5);
			this.dockPanel_MB_ServerLog.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
			this.dockPanel_MB_ServerLog.FloatVertical = true;
			this.dockPanel_MB_ServerLog.ID = new System.Guid("03874b0c-420c-45bb-b83e-0926d552cd1d");
			this.dockPanel_MB_ServerLog.ImageIndex = 11;
			this.dockPanel_MB_ServerLog.Location = new System.Drawing.Point(0, 484);
			this.dockPanel_MB_ServerLog.Name = "dockPanel_MB_ServerLog";
			this.dockPanel_MB_ServerLog.Size = new System.Drawing.Size(673, 134);
			this.dockPanel_MB_ServerLog.Text = "Server Log";
			this.controlContainer5.Controls.Add(this.serverConsolePage1);
			this.controlContainer5.Location = new System.Drawing.Point(1, 23);
			this.controlContainer5.Name = "controlContainer5";
			this.controlContainer5.Size = new System.Drawing.Size(671, 110);
			this.controlContainer5.TabIndex = 0;
			this.serverConsolePage1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.serverConsolePage1.Appearance.Options.UseBackColor = true;
			this.serverConsolePage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.serverConsolePage1.Location = new System.Drawing.Point(0, 0);
			this.serverConsolePage1.Name = "serverConsolePage1";
			this.serverConsolePage1.Size = new System.Drawing.Size(671, 110);
			this.serverConsolePage1.TabIndex = 0;
			this.imageList_MB_DockPanels.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList_MB_DockPanels.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_MB_DockPanels.ImageStream")));
			this.imageList_MB_DockPanels.TransparentColor = System.Drawing.Color.Transparent;
			this.panelContainer1.Controls.Add(this.panelContainer5);
			this.panelContainer1.Controls.Add(this.panelContainer3);
			this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.panelContainer1.ID = new System.Guid("5739dd07-22ec-4838-aacc-2adbf3a3e6d4");
			this.panelContainer1.Location = new System.Drawing.Point(832, 49);
			this.panelContainer1.Name = "panelContainer1";
			this.panelContainer1.Size = new System.Drawing.Size(160, 569);
			this.panelContainer1.Text = "panelContainer1";
			this.panelContainer5.ActiveChild = this.dockPanel_MB_Operators;
			this.panelContainer5.Controls.Add(this.dockPanel_MB_Rules);
			this.panelContainer5.Controls.Add(this.dockPanel_MB_Servers);
			this.panelContainer5.Controls.Add(this.dockPanel_MB_Operators);
			this.panelContainer5.Controls.Add(this.dockPanel_MB_Archives);
			this.panelContainer5.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.panelContainer5.FloatVertical = true;
			this.panelContainer5.ID = new System.Guid("f6aa3309-d7db-4a80-a70b-7d1a9c6fe37a");
			this.panelContainer5.Location = new System.Drawing.Point(0, 0);
			this.panelContainer5.Name = "panelContainer5";
			this.panelContainer5.Size = new System.Drawing.Size(160, 203);
			this.panelContainer5.Tabbed = true;
			this.panelContainer5.Text = "panelContainer5";
			this.dockPanel_MB_Operators.Controls.Add(this.dockPanel6_Container);
			this.dockPanel_MB_Operators.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_Operators.ID = new System.Guid("5232d227-5d88-44b9-91a7-92649d50dfed");
			this.dockPanel_MB_Operators.ImageIndex = 8;
			this.dockPanel_MB_Operators.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_Operators.Name = "dockPanel_MB_Operators";
			this.dockPanel_MB_Operators.Size = new System.Drawing.Size(158, 153);
			this.dockPanel_MB_Operators.TabText = "Operators";
			this.dockPanel_MB_Operators.Text = "Operators";
			this.dockPanel_MB_Operators.Enter += new System.EventHandler(this.dockpanel_focus);
			this.dockPanel_MB_Operators.Leave += new System.EventHandler(this.dockpanel_leave);
			this.dockPanel6_Container.Controls.Add(this.dP_Users1);
			this.dockPanel6_Container.Location = new System.Drawing.Point(0, 0);
			this.dockPanel6_Container.Name = "dockPanel6_Container";
			this.dockPanel6_Container.Size = new System.Drawing.Size(158, 153);
			this.dockPanel6_Container.TabIndex = 0;
			this.dP_Users1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dP_Users1.Location = new System.Drawing.Point(0, 0);
			this.dP_Users1.Name = "dP_Users1";
			this.dP_Users1.Size = new System.Drawing.Size(158, 153);
			this.dP_Users1.TabIndex = 0;
			this.dockPanel_MB_Rules.Controls.Add(this.controlContainer4);
			this.dockPanel_MB_Rules.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_Rules.ID = new System.Guid("db91d7b4-61a0-4271-93ae-c422fb2a2878");
			this.dockPanel_MB_Rules.ImageIndex = 10;
			this.dockPanel_MB_Rules.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_Rules.Name = "dockPanel_MB_Rules";
			this.dockPanel_MB_Rules.Size = new System.Drawing.Size(158, 153);
			this.dockPanel_MB_Rules.TabText = "Rule Groups";
			this.dockPanel_MB_Rules.Text = "Rule Groups";
			this.dockPanel_MB_Rules.Enter += new System.EventHandler(this.dockpanel_focus);
			this.dockPanel_MB_Rules.Leave += new System.EventHandler(this.dockpanel_leave);
			this.controlContainer4.Controls.Add(this.dP_Rules1);
			this.controlContainer4.Location = new System.Drawing.Point(0, 0);
			this.controlContainer4.Name = "controlContainer4";
			this.controlContainer4.Size = new System.Drawing.Size(158, 153);
			this.controlContainer4.TabIndex = 0;
			this.dP_Rules1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dP_Rules1.Location = new System.Drawing.Point(0, 0);
			this.dP_Rules1.Name = "dP_Rules1";
			this.dP_Rules1.Size = new System.Drawing.Size(158, 153);
			this.dP_Rules1.TabIndex = 0;
			this.dockPanel_MB_Servers.Controls.Add(this.dockPanel7_Container);
			this.dockPanel_MB_Servers.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_Servers.ID = new System.Guid("7b19d829-9103-4ba9-aab2-eb2f9069ddbc");
			this.dockPanel_MB_Servers.ImageIndex = 9;
			this.dockPanel_MB_Servers.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_Servers.Name = "dockPanel_MB_Servers";
			this.dockPanel_MB_Servers.Size = new System.Drawing.Size(158, 153);
			this.dockPanel_MB_Servers.TabText = "Servers";
			this.dockPanel_MB_Servers.Text = "Servers";
			this.dockPanel_MB_Servers.Enter += new System.EventHandler(this.dockpanel_focus);
			this.dockPanel_MB_Servers.Leave += new System.EventHandler(this.dockpanel_leave);
			this.dockPanel7_Container.Controls.Add(this.dP_Servers1);
			this.dockPanel7_Container.Location = new System.Drawing.Point(0, 0);
			this.dockPanel7_Container.Name = "dockPanel7_Container";
			this.dockPanel7_Container.Size = new System.Drawing.Size(158, 153);
			this.dockPanel7_Container.TabIndex = 0;
			this.dP_Servers1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dP_Servers1.Location = new System.Drawing.Point(0, 0);
			this.dP_Servers1.Name = "dP_Servers1";
			this.dP_Servers1.Size = new System.Drawing.Size(158, 153);
			this.dP_Servers1.TabIndex = 0;
			this.dockPanel_MB_Archives.Controls.Add(this.dockPanel5_Container);
			this.dockPanel_MB_Archives.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_Archives.ID = new System.Guid("055305bd-cdb6-44a4-981d-3da28c367b37");
			this.dockPanel_MB_Archives.ImageIndex = 0;
			this.dockPanel_MB_Archives.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_Archives.Name = "dockPanel_MB_Archives";
			this.dockPanel_MB_Archives.Size = new System.Drawing.Size(158, 153);
			this.dockPanel_MB_Archives.TabText = "Archives";
			this.dockPanel_MB_Archives.Text = "Archives";
			this.dockPanel_MB_Archives.Enter += new System.EventHandler(this.dockpanel_focus);
			this.dockPanel_MB_Archives.Leave += new System.EventHandler(this.dockpanel_leave);
			this.dockPanel5_Container.Controls.Add(this.dP_Archives1);
			this.dockPanel5_Container.Location = new System.Drawing.Point(0, 0);
			this.dockPanel5_Container.Name = "dockPanel5_Container";
			this.dockPanel5_Container.Size = new System.Drawing.Size(158, 153);
			this.dockPanel5_Container.TabIndex = 0;
			this.dP_Archives1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dP_Archives1.Location = new System.Drawing.Point(0, 0);
			this.dP_Archives1.Name = "dP_Archives1";
			this.dP_Archives1.Size = new System.Drawing.Size(158, 153);
			this.dP_Archives1.TabIndex = 0;
			this.panelContainer3.ActiveChild = this.dockPanel_MB_Properties;
			this.panelContainer3.Controls.Add(this.dockPanel_MB_Hosts);
			this.panelContainer3.Controls.Add(this.dockPanel_MB_Properties);
			this.panelContainer3.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
			this.panelContainer3.ID = new System.Guid("c1496ad2-c454-4685-a822-26c3953cb597");
			this.panelContainer3.Location = new System.Drawing.Point(0, 203);
			this.panelContainer3.Name = "panelContainer3";
			this.panelContainer3.Size = new System.Drawing.Size(160, 366);
			this.panelContainer3.Tabbed = true;
			this.panelContainer3.Text = "panelContainer3";
			this.dockPanel_MB_Properties.Controls.Add(this.dockPanel2_Container);
			this.dockPanel_MB_Properties.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_Properties.ID = new System.Guid("22049b92-c205-48b0-be79-9317ef20de5d");
			this.dockPanel_MB_Properties.ImageIndex = 6;
			this.dockPanel_MB_Properties.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_Properties.Name = "dockPanel_MB_Properties";
			this.dockPanel_MB_Properties.Size = new System.Drawing.Size(158, 316);
			this.dockPanel_MB_Properties.TabText = "Properties";
			this.dockPanel_MB_Properties.Text = "Properties";
			this.dockPanel_MB_Properties.Enter += new System.EventHandler(this.dockPanel_MB_Properties_Enter);
			this.dockPanel_MB_Properties.Leave += new System.EventHandler(this.dockPanel_MB_Properties_Leave);
			this.dockPanel2_Container.Controls.Add(this.MY_dP_Properties);
			this.dockPanel2_Container.Location = new System.Drawing.Point(0, 0);
			this.dockPanel2_Container.Name = "dockPanel2_Container";
			this.dockPanel2_Container.Size = new System.Drawing.Size(158, 316);
			this.dockPanel2_Container.TabIndex = 0;
			this.MY_dP_Properties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MY_dP_Properties.Location = new System.Drawing.Point(0, 0);
			this.MY_dP_Properties.Name = "MY_dP_Properties";
			this.MY_dP_Properties.Size = new System.Drawing.Size(158, 316);
			this.MY_dP_Properties.TabIndex = 0;
			this.dockPanel_MB_Hosts.Controls.Add(this.dockPanel1_Container);
			this.dockPanel_MB_Hosts.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_Hosts.FloatVertical = true;
			this.dockPanel_MB_Hosts.ID = new System.Guid("b763d66e-93f4-40e5-b6e1-a0028cf9782e");
			this.dockPanel_MB_Hosts.ImageIndex = 3;
			this.dockPanel_MB_Hosts.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_Hosts.Name = "dockPanel_MB_Hosts";
			this.dockPanel_MB_Hosts.Size = new System.Drawing.Size(158, 316);
			this.dockPanel_MB_Hosts.TabText = "Hosts";
			this.dockPanel_MB_Hosts.Text = "Hosts";
			this.dockPanel1_Container.Controls.Add(this.MY_dP_Hosts);
			this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(158, 316);
			this.dockPanel1_Container.TabIndex = 0;
			this.MY_dP_Hosts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MY_dP_Hosts.Location = new System.Drawing.Point(0, 0);
			this.MY_dP_Hosts.Name = "MY_dP_Hosts";
			this.MY_dP_Hosts.Size = new System.Drawing.Size(158, 316);
			this.MY_dP_Hosts.TabIndex = 0;
			this.panelContainer2.ActiveChild = this.dockPanel_MB_LogFilters;
			this.panelContainer2.Controls.Add(this.dockPanel_MB_LogFilters);
			this.panelContainer2.Controls.Add(this.dockPanel_MB_Filters);
			this.panelContainer2.Controls.Add(this.dockPanel_MB_Devices);
			this.panelContainer2.Controls.Add(this.dockPanel_MB_Printers);
			this.panelContainer2.Controls.Add(this.dockPanel_MB_Quarantines);
			this.panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.panelContainer2.ID = new System.Guid("f329c95e-f955-4221-ab4b-762e0c09a59e");
			this.panelContainer2.Location = new System.Drawing.Point(673, 49);
			this.panelContainer2.Name = "panelContainer2";
			this.panelContainer2.Size = new System.Drawing.Size(159, 569);
			this.panelContainer2.Tabbed = true;
			this.panelContainer2.Text = "panelContainer2";
			this.dockPanel_MB_LogFilters.Controls.Add(this.dockPanel3_Container);
			this.dockPanel_MB_LogFilters.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_LogFilters.FloatSize = new System.Drawing.Size(200, 400);
			this.dockPanel_MB_LogFilters.ID = new System.Guid("ea4505ff-b0eb-452b-88ab-b4e7ee888158");
			this.dockPanel_MB_LogFilters.ImageIndex = 4;
			this.dockPanel_MB_LogFilters.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_LogFilters.Name = "dockPanel_MB_LogFilters";
			this.dockPanel_MB_LogFilters.Size = new System.Drawing.Size(157, 519);
			this.dockPanel_MB_LogFilters.TabText = "Log Filters";
			this.dockPanel_MB_LogFilters.Text = "Log Filters";
			this.dockPanel_MB_LogFilters.Enter += new System.EventHandler(this.dockpanel_focus);
			this.dockPanel_MB_LogFilters.Leave += new System.EventHandler(this.dockpanel_leave);
			this.dockPanel3_Container.Controls.Add(this.My_dP_LogFilters);
			this.dockPanel3_Container.Location = new System.Drawing.Point(0, 0);
			this.dockPanel3_Container.Name = "dockPanel3_Container";
			this.dockPanel3_Container.Size = new System.Drawing.Size(157, 519);
			this.dockPanel3_Container.TabIndex = 0;
			this.My_dP_LogFilters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.My_dP_LogFilters.Location = new System.Drawing.Point(0, 0);
			this.My_dP_LogFilters.Name = "My_dP_LogFilters";
			this.My_dP_LogFilters.Size = new System.Drawing.Size(157, 519);
			this.My_dP_LogFilters.TabIndex = 0;
			this.dockPanel_MB_Filters.Controls.Add(this.dockPanel4_Container);
			this.dockPanel_MB_Filters.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_Filters.FloatSize = new System.Drawing.Size(200, 168);
			this.dockPanel_MB_Filters.ID = new System.Guid("b77bbe7a-0272-494c-9ae1-9d292c11eb55");
			this.dockPanel_MB_Filters.ImageIndex = 2;
			this.dockPanel_MB_Filters.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_Filters.Name = "dockPanel_MB_Filters";
			this.dockPanel_MB_Filters.Size = new System.Drawing.Size(157, 519);
			this.dockPanel_MB_Filters.TabText = "Filters";
			this.dockPanel_MB_Filters.Text = "Filters";
			this.dockPanel_MB_Filters.Enter += new System.EventHandler(this.dockpanel_focus);
			this.dockPanel_MB_Filters.Leave += new System.EventHandler(this.dockpanel_leave);
			this.dockPanel4_Container.Controls.Add(this.My_dP_Filters);
			this.dockPanel4_Container.Location = new System.Drawing.Point(0, 0);
			this.dockPanel4_Container.Name = "dockPanel4_Container";
			this.dockPanel4_Container.Size = new System.Drawing.Size(157, 519);
			this.dockPanel4_Container.TabIndex = 0;
			this.My_dP_Filters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.My_dP_Filters.Location = new System.Drawing.Point(0, 0);
			this.My_dP_Filters.Name = "My_dP_Filters";
			this.My_dP_Filters.Size = new System.Drawing.Size(157, 519);
			this.My_dP_Filters.TabIndex = 0;
			this.dockPanel_MB_Devices.Controls.Add(this.controlContainer2);
			this.dockPanel_MB_Devices.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_Devices.ID = new System.Guid("ec4cc7e4-0217-4fa2-9730-5b69d5d46bf1");
			this.dockPanel_MB_Devices.ImageIndex = 1;
			this.dockPanel_MB_Devices.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_Devices.Name = "dockPanel_MB_Devices";
			this.dockPanel_MB_Devices.Size = new System.Drawing.Size(157, 519);
			this.dockPanel_MB_Devices.TabText = "Devices";
			this.dockPanel_MB_Devices.Text = "Devices";
			this.dockPanel_MB_Devices.Enter += new System.EventHandler(this.dockpanel_focus);
			this.dockPanel_MB_Devices.Leave += new System.EventHandler(this.dockpanel_leave);
			this.controlContainer2.Controls.Add(this.My_dP_Devices);
			this.controlContainer2.Location = new System.Drawing.Point(0, 0);
			this.controlContainer2.Name = "controlContainer2";
			this.controlContainer2.Size = new System.Drawing.Size(157, 519);
			this.controlContainer2.TabIndex = 0;
			this.My_dP_Devices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.My_dP_Devices.Location = new System.Drawing.Point(0, 0);
			this.My_dP_Devices.Name = "My_dP_Devices";
			this.My_dP_Devices.Size = new System.Drawing.Size(157, 519);
			this.My_dP_Devices.TabIndex = 0;
			this.dockPanel_MB_Printers.Controls.Add(this.controlContainer3);
			this.dockPanel_MB_Printers.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_Printers.FloatVertical = true;
			this.dockPanel_MB_Printers.ID = new System.Guid("5787e827-593a-4290-ab75-f60e8f90bc69");
			this.dockPanel_MB_Printers.ImageIndex = 5;
			this.dockPanel_MB_Printers.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_Printers.Name = "dockPanel_MB_Printers";
			this.dockPanel_MB_Printers.Size = new System.Drawing.Size(157, 519);
			this.dockPanel_MB_Printers.TabText = "Printers";
			this.dockPanel_MB_Printers.Text = "Printers";
			this.dockPanel_MB_Printers.Enter += new System.EventHandler(this.dockpanel_focus);
			this.dockPanel_MB_Printers.Leave += new System.EventHandler(this.dockpanel_leave);
			this.controlContainer3.Controls.Add(this.dP_Printers1);
			this.controlContainer3.Location = new System.Drawing.Point(0, 0);
			this.controlContainer3.Name = "controlContainer3";
			this.controlContainer3.Size = new System.Drawing.Size(157, 519);
			this.controlContainer3.TabIndex = 0;
			this.dP_Printers1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dP_Printers1.Location = new System.Drawing.Point(0, 0);
			this.dP_Printers1.Name = "dP_Printers1";
			this.dP_Printers1.Size = new System.Drawing.Size(157, 519);
			this.dP_Printers1.TabIndex = 0;
			this.dockPanel_MB_Quarantines.Controls.Add(this.controlContainer1);
			this.dockPanel_MB_Quarantines.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dockPanel_MB_Quarantines.ID = new System.Guid("3727db87-a557-4426-8b83-a06852ca74f6");
			this.dockPanel_MB_Quarantines.ImageIndex = 7;
			this.dockPanel_MB_Quarantines.Location = new System.Drawing.Point(1, 23);
			this.dockPanel_MB_Quarantines.Name = "dockPanel_MB_Quarantines";
			this.dockPanel_MB_Quarantines.Size = new System.Drawing.Size(157, 519);
			this.dockPanel_MB_Quarantines.TabText = "Quarantines";
			this.dockPanel_MB_Quarantines.Text = "Quarantines";
			this.dockPanel_MB_Quarantines.Enter += new System.EventHandler(this.dockpanel_focus);
			this.dockPanel_MB_Quarantines.Leave += new System.EventHandler(this.dockpanel_leave);
			this.controlContainer1.Controls.Add(this.dP_Quarantines1);
			this.controlContainer1.Location = new System.Drawing.Point(0, 0);
			this.controlContainer1.Name = "controlContainer1";
			this.controlContainer1.Size = new System.Drawing.Size(157, 519);
			this.controlContainer1.TabIndex = 0;
			this.dP_Quarantines1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dP_Quarantines1.Location = new System.Drawing.Point(0, 0);
			this.dP_Quarantines1.Name = "dP_Quarantines1";
			this.dP_Quarantines1.Size = new System.Drawing.Size(157, 519);
			this.dP_Quarantines1.TabIndex = 0;
			this.imageList_MB_Toolbars.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList_MB_Toolbars.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList_MB_Toolbars.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_MB_Toolbars.ImageStream")));
			this.imageList_MB_Toolbars.TransparentColor = System.Drawing.Color.Transparent;
			this.barCheckItem_MBMV_Menu.Caption = "Menu";
			this.barCheckItem_MBMV_Menu.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
			this.barCheckItem_MBMV_Menu.Checked = true;
			this.barCheckItem_MBMV_Menu.Id = 22;
			this.barCheckItem_MBMV_Menu.Name = "barCheckItem_MBMV_Menu";
			this.barCheckItem_MBMV_Menu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barCheckItem_MBMV_Menu.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_MBMV_Menu_CheckedChanged);
			this.barButtonItem_MBPAR_AutoReport_FindID.Caption = "Find ID";
			this.barButtonItem_MBPAR_AutoReport_FindID.CategoryGuid = new System.Guid("cbd3c3a5-ff55-48c4-918d-46e814358a4d");
			this.barButtonItem_MBPAR_AutoReport_FindID.DefaultString = "Find ID";
			this.barButtonItem_MBPAR_AutoReport_FindID.Id = 84;
			this.barButtonItem_MBPAR_AutoReport_FindID.Name = "barButtonItem_MBPAR_AutoReport_FindID";
			this.barButtonItem_MBPA_FindID.Caption = "Find ID";
			this.barButtonItem_MBPA_FindID.CategoryGuid = new System.Guid("147a2f69-2280-449c-8b7b-8c811a96381a");
			this.barButtonItem_MBPA_FindID.DefaultString = "Find ID";
			this.barButtonItem_MBPA_FindID.Id = 85;
			this.barButtonItem_MBPA_FindID.Name = "barButtonItem_MBPA_FindID";
			this.barButtonItem_MBTBSE_SwitchTo.Caption = "Switch to";
			this.barButtonItem_MBTBSE_SwitchTo.CategoryGuid = new System.Guid("ccbe23c7-9507-481e-9089-0c875b2dc4c6");
			this.barButtonItem_MBTBSE_SwitchTo.DefaultString = "Switch to";
			this.barButtonItem_MBTBSE_SwitchTo.Hint = "Switch Server";
			this.barButtonItem_MBTBSE_SwitchTo.Id = 65;
			this.barButtonItem_MBTBSE_SwitchTo.ImageIndex = 16;
			this.barButtonItem_MBTBSE_SwitchTo.Name = "barButtonItem_MBTBSE_SwitchTo";
			this.barButtonItem47.Caption = "Report";
			this.barButtonItem47.CategoryGuid = new System.Guid("aa8e00fe-5a30-496b-8b28-8b71f1de171e");
			this.barButtonItem47.DefaultString = "Report";
			this.barButtonItem47.Hint = "Archive Report";
			this.barButtonItem47.Id = 79;
			this.barButtonItem47.ImageIndex = 26;
			this.barButtonItem47.Name = "barButtonItem47";
			this.barLinkContainerItem_MBTBST_StorageGroup.Caption = "Storage Group";
			this.barLinkContainerItem_MBTBST_StorageGroup.CategoryGuid = new System.Guid("d3e3ac2c-7497-414a-a179-f44675ec198a");
			this.barLinkContainerItem_MBTBST_StorageGroup.Id = 226;
		}
	}
}
