using System;
using System.ComponentModel;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraNavBar;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraTab;
using System.DirectoryServices;


using System.Text.RegularExpressions;


using System.Data.SqlClient;

namespace BrivaNo
{
	public partial class Main_Begin : Communication.PositionLoader.LoadXtraForm
	{
		private void InitializeComponentPart7()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Main_Begin));
            this.barLinkContainerItem_MBTBST_StorageGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBST_Allow, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBST_ReadOnly),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Denied)});
            this.barLinkContainerItem_MBTBST_StorageGroup.Name = "barLinkContainerItem_MBTBST_StorageGroup";
            this.barButtonItem_MBTBST_Allow.Caption = "Allow";
            this.barButtonItem_MBTBST_Allow.CategoryGuid = new System.Guid("d3e3ac2c-7497-414a-a179-f44675ec198a");
            this.barButtonItem_MBTBST_Allow.DefaultString = "Allow";
            this.barButtonItem_MBTBST_Allow.Id = 81;
            this.barButtonItem_MBTBST_Allow.ImageIndex = 5;
            this.barButtonItem_MBTBST_Allow.Name = "barButtonItem_MBTBST_Allow";
            this.barButtonItem_MBTBST_ReadOnly.Caption = "Read Only";
            this.barButtonItem_MBTBST_ReadOnly.CategoryGuid = new System.Guid("d3e3ac2c-7497-414a-a179-f44675ec198a");
            this.barButtonItem_MBTBST_ReadOnly.DefaultString = "Read Only";
            this.barButtonItem_MBTBST_ReadOnly.Id = 82;
            this.barButtonItem_MBTBST_ReadOnly.ImageIndex = 8;
            this.barButtonItem_MBTBST_ReadOnly.Name = "barButtonItem_MBTBST_ReadOnly";
            this.barButtonItem_Denied.Caption = "Denied";
            this.barButtonItem_Denied.CategoryGuid = new System.Guid("d3e3ac2c-7497-414a-a179-f44675ec198a");
            this.barButtonItem_Denied.DefaultString = "Denied";
            this.barButtonItem_Denied.Id = 83;
            this.barButtonItem_Denied.ImageIndex = 4;
            this.barButtonItem_Denied.Name = "barButtonItem_Denied";
            this.barButtonItem_MBTBDE_NewVirCDDVD.Caption = "Virtual CD/DVD drive";
            this.barButtonItem_MBTBDE_NewVirCDDVD.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
            this.barButtonItem_MBTBDE_NewVirCDDVD.DefaultString = "Virtual CD/DVD drive";
            this.barButtonItem_MBTBDE_NewVirCDDVD.Id = 99;
            this.barButtonItem_MBTBDE_NewVirCDDVD.ImageIndex = 60;
            this.barButtonItem_MBTBDE_NewVirCDDVD.Name = "barButtonItem_MBTBDE_NewVirCDDVD";
            this.barButtonItem_MBTBDE_NewVirCDDVD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(newDevice_itemClick);
            this.barButtonItem_MBTBDE_NewBeepSound.Caption = "BEEP Sound";
            this.barButtonItem_MBTBDE_NewBeepSound.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
            this.barButtonItem_MBTBDE_NewBeepSound.DefaultString = "BEEP Sound";
            this.barButtonItem_MBTBDE_NewBeepSound.Id = 98;
            this.barButtonItem_MBTBDE_NewBeepSound.ImageIndex = 1;
            this.barButtonItem_MBTBDE_NewBeepSound.Name = "barButtonItem_MBTBDE_NewBeepSound";
            this.barButtonItem_MBPM_FromThenFLT.Caption = "From then FLT";
            this.barButtonItem_MBPM_FromThenFLT.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
            this.barButtonItem_MBPM_FromThenFLT.DefaultString = "From then FLT";
            this.barButtonItem_MBPM_FromThenFLT.Id = 130;
            this.barButtonItem_MBPM_FromThenFLT.Name = "barButtonItem_MBPM_FromThenFLT";
            this.barButtonItem_MBPM_FromThatFLT.Caption = "From that FLT";
            this.barButtonItem_MBPM_FromThatFLT.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
            this.barButtonItem_MBPM_FromThatFLT.DefaultString = "From that FLT";
            this.barButtonItem_MBPM_FromThatFLT.Id = 131;
            this.barButtonItem_MBPM_FromThatFLT.Name = "barButtonItem_MBPM_FromThatFLT";
            this.barButtonItem_MBPM_OriginFLT.Caption = "Origin FLT";
            this.barButtonItem_MBPM_OriginFLT.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
            this.barButtonItem_MBPM_OriginFLT.DefaultString = "Origin FLT";
            this.barButtonItem_MBPM_OriginFLT.Id = 132;
            this.barButtonItem_MBPM_OriginFLT.ImageIndex = 22;
            this.barButtonItem_MBPM_OriginFLT.Name = "barButtonItem_MBPM_OriginFLT";
            this.barButtonItem_MBPM_AtOriginFLT.Caption = "At Origin FLT";
            this.barButtonItem_MBPM_AtOriginFLT.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
            this.barButtonItem_MBPM_AtOriginFLT.DefaultString = "At Origin FLT";
            this.barButtonItem_MBPM_AtOriginFLT.Id = 133;
            this.barButtonItem_MBPM_AtOriginFLT.Name = "barButtonItem_MBPM_AtOriginFLT";
            this.barButtonItem_MBPM_IdentityFLT.Caption = "Identity FLT";
            this.barButtonItem_MBPM_IdentityFLT.CategoryGuid = new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642");
            this.barButtonItem_MBPM_IdentityFLT.DefaultString = "Identity FLT";
            this.barButtonItem_MBPM_IdentityFLT.Id = 134;
            this.barButtonItem_MBPM_IdentityFLT.Name = "barButtonItem_MBPM_IdentityFLT";
            this.barSubItem_MHMNew_NewMenu.Caption = "New Menu";
            this.barSubItem_MHMNew_NewMenu.CategoryGuid = new System.Guid("1570da6d-bdaa-4032-aef0-acfa73c9d6f5");
            this.barSubItem_MHMNew_NewMenu.Id = 199;
            this.barSubItem_MHMNew_NewMenu.Name = "barSubItem_MHMNew_NewMenu";
            this.barLinkContainerItem_MBPHP_HelpPageGroup.Caption = "Help Page Group";
            this.barLinkContainerItem_MBPHP_HelpPageGroup.CategoryGuid = new System.Guid("a98aad10-d2d9-4eef-8fc3-719238aa9238");
            this.barLinkContainerItem_MBPHP_HelpPageGroup.Id = 219;
            this.barLinkContainerItem_MBPHP_HelpPageGroup.Name = "barLinkContainerItem_MBPHP_HelpPageGroup";
            this.barSubItem_MBPHP_HelpPage.Caption = "Center";
            this.barSubItem_MBPHP_HelpPage.CategoryGuid = new System.Guid("a98aad10-d2d9-4eef-8fc3-719238aa9238");
            this.barSubItem_MBPHP_HelpPage.Id = 246;
            this.barSubItem_MBPHP_HelpPage.Name = "barSubItem_MBPHP_HelpPage";
            this.barButtonItem_MBPHP_Help.Caption = "Help";
            this.barButtonItem_MBPHP_Help.CategoryGuid = new System.Guid("a98aad10-d2d9-4eef-8fc3-719238aa9238");
            this.barButtonItem_MBPHP_Help.DefaultString = "Help";
            this.barButtonItem_MBPHP_Help.Hint = "Help";
            this.barButtonItem_MBPHP_Help.Id = 250;
            this.barButtonItem_MBPHP_Help.ImageIndex = 23;
            this.barButtonItem_MBPHP_Help.Name = "barButtonItem_MBPHP_Help";
            this.barButtonItem_MBPHP_Support.Caption = "Support";
            this.barButtonItem_MBPHP_Support.CategoryGuid = new System.Guid("a98aad10-d2d9-4eef-8fc3-719238aa9238");
            this.barButtonItem_MBPHP_Support.DefaultString = "Support";
            this.barButtonItem_MBPHP_Support.Id = 251;
            this.barButtonItem_MBPHP_Support.Name = "barButtonItem_MBPHP_Support";
            this.barButtonItem_MBPHP_Licence.Caption = "License";
            this.barButtonItem_MBPHP_Licence.CategoryGuid = new System.Guid("a98aad10-d2d9-4eef-8fc3-719238aa9238");
            this.barButtonItem_MBPHP_Licence.DefaultString = "License";
            this.barButtonItem_MBPHP_Licence.Id = 252;
            this.barButtonItem_MBPHP_Licence.Name = "barButtonItem_MBPHP_Licence";
            this.barLinkContainerItem_MBTAB_Help.Caption = "Help";
            this.barLinkContainerItem_MBTAB_Help.CategoryGuid = new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28");
            this.barLinkContainerItem_MBTAB_Help.Id = 290;
            this.barLinkContainerItem_MBTAB_Help.Name = "barLinkContainerItem_MBTAB_Help";
            this.barButtonItem_MB_License.Caption = "License";
            this.barButtonItem_MB_License.CategoryGuid = new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c");
            this.barButtonItem_MB_License.DefaultString = "License";
            this.barButtonItem_MB_License.Id = 368;
            this.barButtonItem_MB_License.ImageIndex = 0;
            this.barButtonItem_MB_License.Name = "barButtonItem_MB_License";
            this.barButtonItem_MB_License.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MB_License_ItemClick);
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            this.repositoryItemSpinEdit1.UseCtrlIncrement = true;
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemColorEdit1.AutoHeight = false;
            this.repositoryItemColorEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit1.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemButtonEdit3.AutoHeight = false;
            this.repositoryItemButtonEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            this.repositoryItemColorEdit2.AutoHeight = false;
            this.repositoryItemColorEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemColorEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit2.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemColorEdit2.Name = "repositoryItemColorEdit2";
            this.repositoryItemButtonEdit4.AutoHeight = false;
            this.repositoryItemButtonEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit4.Name = "repositoryItemButtonEdit4";
            this.repositoryItemColorEdit3.AutoHeight = false;
            this.repositoryItemColorEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemColorEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit3.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemColorEdit3.Name = "repositoryItemColorEdit3";
            this.repositoryItemButtonEdit5.AutoHeight = false;
            this.repositoryItemButtonEdit5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemButtonEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit5.Name = "repositoryItemButtonEdit5";
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            this.repositoryItemColorEdit4.AutoHeight = false;
            this.repositoryItemColorEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemColorEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemColorEdit4.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemColorEdit4.Name = "repositoryItemColorEdit4";
            this.repositoryItemCalcEdit1.AutoHeight = false;
            this.repositoryItemCalcEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemCalcEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCalcEdit1.Name = "repositoryItemCalcEdit1";
            this.repositoryItemTextEdit5.AutoHeight = false;
            this.repositoryItemTextEdit5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            this.repositoryItemTextEdit6.AllowFocused = false;
            this.repositoryItemTextEdit6.AutoHeight = false;
            this.repositoryItemTextEdit6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
            this.repositoryItemTextEdit6.ReadOnly = true;
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemProgressBar1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemHyperLinkEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.repositoryItemHyperLinkEdit1.Appearance.Options.UseBackColor = true;
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemHyperLinkEdit1.Caption = "Online Help";
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // imageList_MB
            this.imageList_MB.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList_MB.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_MB.ImageStream")));
            this.imageList_MB.TransparentColor = System.Drawing.Color.Transparent;
            // defaultLookAndFeel_MB
            this.defaultLookAndFeel_MB.LookAndFeel.SkinName = "CyvoRa20";
            this.defaultLookAndFeel_MB.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.defaultLookAndFeel_MB.LookAndFeel.UseWindowsXPTheme = false;
            // xtraTabControl_MT
            this.xtraTabControl_MT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_MT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xtraTabControl_MT.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl_MT.HeaderButtons = ((DevExpress.XtraTab.TabButtons)((DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next)));
            this.xtraTabControl_MT.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Always;
            this.xtraTabControl_MT.Images = this.imageCollection_MB;
            this.xtraTabControl_MT.Location = new System.Drawing.Point(8, 8);
            this.xtraTabControl_MT.LookAndFeel.SkinName = "CyvoRa 20";
            this.xtraTabControl_MT.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.xtraTabControl_MT.MultiLine = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl_MT.Name = "xtraTabControl_MT";
            this.xtraTabControl_MT.SelectedTabPage = this.xtraTabPage_MT_Home;
            this.xtraTabControl_MT.ShowToolTips = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl_MT.Size = new System.Drawing.Size(657, 397);
            this.xtraTabControl_MT.TabIndex = 9;
            this.xtraTabControl_MT.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_MT_Home,
            this.xtraTabPage_MT_Monitors,
            this.xtraTabPage_MT_Reports,
            this.xtraTabPage_MT_FLT,
            this.xtraTabPage_MT_SLT,
            this.xtraTabPage_MT_AutoReports,
            this.xtraTabPage_MT_Alerts,
            this.xtraTabPage_MT_Help});
            this.xtraTabControl_MT.Resize += new System.EventHandler(this.xtraTabControl_MT_Resize);
            this.xtraTabControl_MT.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_MT_SelectedPageChanged);
            // imageCollection_MB
            this.imageCollection_MB.ImageSize = new System.Drawing.Size(24, 24);
            this.imageCollection_MB.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection_MB.ImageStream")));
            // xtraTabPage_MT_Home
            this.xtraTabPage_MT_Home.Controls.Add(this.panelControl_TABHome_Border);
            this.xtraTabPage_MT_Home.DockPadding.All = 8;
            this.xtraTabPage_MT_Home.ImageIndex = 1;
            this.xtraTabPage_MT_Home.Name = "xtraTabPage_MT_Home";
            this.xtraTabPage_MT_Home.Size = new System.Drawing.Size(653, 362);
            this.xtraTabPage_MT_Home.Text = "Home";
            this.xtraTabPage_MT_Home.Tooltip = "Home";
            // panelControl_TABHome_Border
            this.panelControl_TABHome_Border.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelControl_TABHome_Border.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panelControl_TABHome_Border.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelControl_TABHome_Border.Appearance.Options.UseBackColor = true;
            this.panelControl_TABHome_Border.Appearance.Options.UseBorderColor = true;
            this.panelControl_TABHome_Border.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl_TABHome_Border.Controls.Add(this.panelControl_TABHome_MainContainer);
            this.panelControl_TABHome_Border.Controls.Add(this.panelControl_BottomContainer);
            this.panelControl_TABHome_Border.Controls.Add(this.panelControl1);
            this.panelControl_TABHome_Border.Controls.Add(this.panelControl_MB_Home_picConteiner);
            this.panelControl_TABHome_Border.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_TABHome_Border.Location = new System.Drawing.Point(8, 8);
            this.panelControl_TABHome_Border.LookAndFeel.SkinName = "CyvoRa20";
            this.panelControl_TABHome_Border.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl_TABHome_Border.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl_TABHome_Border.Name = "panelControl_TABHome_Border";
            this.panelControl_TABHome_Border.Size = new System.Drawing.Size(637, 346);
            this.panelControl_TABHome_Border.TabIndex = 0;
            // panelControl_TABHome_MainContainer
            this.panelControl_TABHome_MainContainer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl_TABHome_MainContainer.Appearance.Options.UseBackColor = true;
            this.panelControl_TABHome_MainContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_TABHome_MainContainer.Controls.Add(this.panelControl_newicons_container);
            this.panelControl_TABHome_MainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_TABHome_MainContainer.Location = new System.Drawing.Point(213, 2);
            this.panelControl_TABHome_MainContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl_TABHome_MainContainer.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl_TABHome_MainContainer.Name = "panelControl_TABHome_MainContainer";
            this.panelControl_TABHome_MainContainer.Size = new System.Drawing.Size(422, 262);
            this.panelControl_TABHome_MainContainer.TabIndex = 1;
            this.panelControl_TABHome_MainContainer.Text = "panelControl9";
            this.panelControl_TABHome_MainContainer.Resize += new System.EventHandler(this.panelControl_TABHome_MainContainer_Resize);
            // panelControl_newicons_container
            this.panelControl_newicons_container.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_newicons_container.Controls.Add(this.panelControl_FirstRun_Container);
            this.panelControl_newicons_container.Controls.Add(this.panelControl_rightContainer);
            this.panelControl_newicons_container.Controls.Add(this.panelControl4);
            this.panelControl_newicons_container.Controls.Add(this.panelControl2);
            this.panelControl_newicons_container.DockPadding.Left = 8;
            this.panelControl_newicons_container.Location = new System.Drawing.Point(2, 1);
            this.panelControl_newicons_container.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl_newicons_container.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl_newicons_container.Name = "panelControl_newicons_container";
            this.panelControl_newicons_container.Size = new System.Drawing.Size(417, 232);
            this.panelControl_newicons_container.TabIndex = 10;
            this.panelControl_newicons_container.Text = "panelControl2";
            // panelControl_FirstRun_Container
            this.panelControl_FirstRun_Container.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.panelControl_FirstRun_Container.Appearance.Options.UseBorderColor = true;
            this.panelControl_FirstRun_Container.AutoScroll = true;
            this.panelControl_FirstRun_Container.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_FirstRun_Container.Controls.Add(this.hyperLinkEdit12);
            this.panelControl_FirstRun_Container.Controls.Add(this.hyperLinkEdit11);
            this.panelControl_FirstRun_Container.Controls.Add(this.hyperLinkEdit10);
            this.panelControl_FirstRun_Container.Location = new System.Drawing.Point(292, 104);
            this.panelControl_FirstRun_Container.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl_FirstRun_Container.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl_FirstRun_Container.Name = "panelControl_FirstRun_Container";
            this.panelControl_FirstRun_Container.Size = new System.Drawing.Size(128, 72);
            this.panelControl_FirstRun_Container.TabIndex = 17;
            this.panelControl_FirstRun_Container.Text = "panelControl11";
            // hyperLinkEdit12
            this.hyperLinkEdit12.DefaultString = "First Install Tour";
            this.hyperLinkEdit12.Dock = System.Windows.Forms.DockStyle.Top;
            this.hyperLinkEdit12.EditValue = "http://help.product.example/?HostID=18";
            this.hyperLinkEdit12.Location = new System.Drawing.Point(0, 44);
            this.hyperLinkEdit12.Name = "hyperLinkEdit12";
            this.hyperLinkEdit12.Properties.AllowFocused = false;
            this.hyperLinkEdit12.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit12.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.hyperLinkEdit12.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit12.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit12.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit12.Properties.Caption = "First Install Tour";
            this.hyperLinkEdit12.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit12.Properties.Image")));
            this.hyperLinkEdit12.Properties.LinkColor = System.Drawing.Color.Black;
            this.hyperLinkEdit12.Size = new System.Drawing.Size(128, 22);
            this.hyperLinkEdit12.TabIndex = 5;
            // hyperLinkEdit11
            this.hyperLinkEdit11.DefaultString = "Activate Your License";
            this.hyperLinkEdit11.Dock = System.Windows.Forms.DockStyle.Top;
            this.hyperLinkEdit11.EditValue = "Activate Your License";
            this.hyperLinkEdit11.Location = new System.Drawing.Point(0, 22);
            this.hyperLinkEdit11.Name = "hyperLinkEdit11";
            this.hyperLinkEdit11.Properties.AllowFocused = false;
            this.hyperLinkEdit11.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit11.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.hyperLinkEdit11.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit11.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit11.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit11.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit11.Properties.Image")));
            this.hyperLinkEdit11.Properties.LinkColor = System.Drawing.Color.Black;
            this.hyperLinkEdit11.Size = new System.Drawing.Size(128, 22);
            this.hyperLinkEdit11.TabIndex = 4;
            // hyperLinkEdit10
            this.hyperLinkEdit10.DefaultString = "Get License";
            this.hyperLinkEdit10.Dock = System.Windows.Forms.DockStyle.Top;
            this.hyperLinkEdit10.EditValue = "http://help.product.example/?HostID=20";
            this.hyperLinkEdit10.Location = new System.Drawing.Point(0, 0);
            this.hyperLinkEdit10.Name = "hyperLinkEdit10";
            this.hyperLinkEdit10.Properties.AllowFocused = false;
            this.hyperLinkEdit10.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit10.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.hyperLinkEdit10.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit10.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit10.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit10.Properties.Caption = "Get License";
            this.hyperLinkEdit10.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit10.Properties.Image")));
            this.hyperLinkEdit10.Properties.LinkColor = System.Drawing.Color.Black;
            this.hyperLinkEdit10.Size = new System.Drawing.Size(128, 22);
            this.hyperLinkEdit10.TabIndex = 3;
            // panelControl_rightContainer
            this.panelControl_rightContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_rightContainer.Controls.Add(this.panelControl10);
            this.panelControl_rightContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_rightContainer.DockPadding.Left = 8;
            this.panelControl_rightContainer.DockPadding.Top = 8;
            this.panelControl_rightContainer.Location = new System.Drawing.Point(281, 0);
            this.panelControl_rightContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl_rightContainer.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl_rightContainer.Name = "panelControl_rightContainer";
            this.panelControl_rightContainer.Size = new System.Drawing.Size(136, 232);
            this.panelControl_rightContainer.TabIndex = 16;
            this.panelControl_rightContainer.Text = "panelControl6";
            // panelControl10
            this.panelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl10.Controls.Add(this.panelControl_TABHome_Language);
            this.panelControl10.Controls.Add(this.label_TABHome_Language);
            this.panelControl10.Controls.Add(this.panelControl_TABHome_HelpContainer);
            this.panelControl10.Controls.Add(this.label_TABHome_GettingStarted);
            this.panelControl10.Controls.Add(this.panelControl6);
            this.panelControl10.Controls.Add(this.label_TABHome_Other_Activity);
            this.panelControl10.Location = new System.Drawing.Point(8, 8);
            this.panelControl10.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl10.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(128, 235);
            this.panelControl10.TabIndex = 6;
            this.panelControl10.Text = "panelControl10";
            // panelControl_TABHome_Language
            this.panelControl_TABHome_Language.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_TABHome_Language.Controls.Add(this.imageComboBoxEdit3);
            this.panelControl_TABHome_Language.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_TABHome_Language.DockPadding.Left = 5;
            this.panelControl_TABHome_Language.Enabled = false;
            this.panelControl_TABHome_Language.Location = new System.Drawing.Point(0, 192);
            this.panelControl_TABHome_Language.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl_TABHome_Language.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl_TABHome_Language.Name = "panelControl_TABHome_Language";
            this.panelControl_TABHome_Language.Size = new System.Drawing.Size(128, 32);
            this.panelControl_TABHome_Language.TabIndex = 5;
            this.panelControl_TABHome_Language.Text = "panelControl9";
            // imageComboBoxEdit3
            this.imageComboBoxEdit3.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageComboBoxEdit3.EditValue = "imageComboBoxEdit3";
            this.imageComboBoxEdit3.Location = new System.Drawing.Point(5, 0);
            this.imageComboBoxEdit3.Name = "imageComboBoxEdit3";
            this.imageComboBoxEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.imageComboBoxEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit3.Properties.SmallImages = this.imageListFlags;
            this.imageComboBoxEdit3.Size = new System.Drawing.Size(120, 20);
            this.imageComboBoxEdit3.TabIndex = 0;
            // imageListFlags
            this.imageListFlags.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListFlags.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFlags.ImageStream")));
            this.imageListFlags.TransparentColor = System.Drawing.Color.Transparent;
            // label_TABHome_Language
            this.label_TABHome_Language.DefaultString = "Language";
            this.label_TABHome_Language.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_TABHome_Language.Enabled = false;
            this.label_TABHome_Language.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_TABHome_Language.Location = new System.Drawing.Point(0, 168);
            this.label_TABHome_Language.Name = "label_TABHome_Language";
            this.label_TABHome_Language.Size = new System.Drawing.Size(128, 24);
            this.label_TABHome_Language.TabIndex = 4;
            this.label_TABHome_Language.Text = "Language";
            this.label_TABHome_Language.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // panelControl_TABHome_HelpContainer
            this.panelControl_TABHome_HelpContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_TABHome_HelpContainer.Controls.Add(this.hyperLinkEdit9);
            this.panelControl_TABHome_HelpContainer.Controls.Add(this.hyperLinkEdit1);
            this.panelControl_TABHome_HelpContainer.Controls.Add(this.hyperLinkEdit_TABHome_Help);
            this.panelControl_TABHome_HelpContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_TABHome_HelpContainer.DockPadding.Left = 8;
            this.panelControl_TABHome_HelpContainer.Location = new System.Drawing.Point(0, 96);
            this.panelControl_TABHome_HelpContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl_TABHome_HelpContainer.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl_TABHome_HelpContainer.Name = "panelControl_TABHome_HelpContainer";
            this.panelControl_TABHome_HelpContainer.Size = new System.Drawing.Size(128, 72);
            this.panelControl_TABHome_HelpContainer.TabIndex = 1;
            this.panelControl_TABHome_HelpContainer.Text = "panelControl6";
            // hyperLinkEdit9
            this.hyperLinkEdit9.DefaultString = "Tutorials";
            this.hyperLinkEdit9.Dock = System.Windows.Forms.DockStyle.Top;
            this.hyperLinkEdit9.EditValue = "http://help.product.example/?HostID=18";
            this.hyperLinkEdit9.Location = new System.Drawing.Point(8, 44);
            this.hyperLinkEdit9.Name = "hyperLinkEdit9";
            this.hyperLinkEdit9.Properties.AllowFocused = false;
            this.hyperLinkEdit9.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit9.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hyperLinkEdit9.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit9.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit9.Properties.Caption = "Tutorials";
            this.hyperLinkEdit9.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit9.Properties.Image")));
            this.hyperLinkEdit9.Properties.LinkColor = System.Drawing.Color.Black;
            this.hyperLinkEdit9.Size = new System.Drawing.Size(120, 22);
            this.hyperLinkEdit9.TabIndex = 2;
            // hyperLinkEdit1
            this.hyperLinkEdit1.DefaultString = "Center";
            this.hyperLinkEdit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.hyperLinkEdit1.EditValue = "http://help.product.example/?HostID=8";
            this.hyperLinkEdit1.Location = new System.Drawing.Point(8, 22);
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.AllowFocused = false;
            this.hyperLinkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.Caption = "Center";
            this.hyperLinkEdit1.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit1.Properties.Image")));
            this.hyperLinkEdit1.Properties.LinkColor = System.Drawing.Color.Black;
            this.hyperLinkEdit1.Size = new System.Drawing.Size(120, 22);
            this.hyperLinkEdit1.TabIndex = 1;
            // hyperLinkEdit_TABHome_Help
            this.hyperLinkEdit_TABHome_Help.DefaultString = "Help";
            this.hyperLinkEdit_TABHome_Help.Dock = System.Windows.Forms.DockStyle.Top;
            this.hyperLinkEdit_TABHome_Help.EditValue = "http://help.product.example/?HostID=1";
            this.hyperLinkEdit_TABHome_Help.Location = new System.Drawing.Point(8, 0);
            this.hyperLinkEdit_TABHome_Help.Name = "hyperLinkEdit_TABHome_Help";
            this.hyperLinkEdit_TABHome_Help.Properties.AllowFocused = false;
            this.hyperLinkEdit_TABHome_Help.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit_TABHome_Help.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hyperLinkEdit_TABHome_Help.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit_TABHome_Help.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit_TABHome_Help.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit_TABHome_Help.Properties.Caption = "Help";
            this.hyperLinkEdit_TABHome_Help.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit_TABHome_Help.Properties.Image")));
            this.hyperLinkEdit_TABHome_Help.Properties.LinkColor = System.Drawing.Color.Black;
            this.hyperLinkEdit_TABHome_Help.Size = new System.Drawing.Size(120, 22);
            this.hyperLinkEdit_TABHome_Help.TabIndex = 0;
            // label_TABHome_GettingStarted
            this.label_TABHome_GettingStarted.DefaultString = "Getting started";
            this.label_TABHome_GettingStarted.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_TABHome_GettingStarted.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_TABHome_GettingStarted.Location = new System.Drawing.Point(0, 72);
            this.label_TABHome_GettingStarted.Name = "label_TABHome_GettingStarted";
            this.label_TABHome_GettingStarted.Size = new System.Drawing.Size(128, 24);
            this.label_TABHome_GettingStarted.TabIndex = 0;
            this.label_TABHome_GettingStarted.Text = "Getting started";
            this.label_TABHome_GettingStarted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // panelControl6
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.hyperLinkEdit3);
            this.panelControl6.Controls.Add(this.hyperLinkEdit2);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.DockPadding.Left = 8;
            this.panelControl6.Location = new System.Drawing.Point(0, 24);
            this.panelControl6.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl6.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(128, 48);
            this.panelControl6.TabIndex = 3;
            this.panelControl6.Text = "panelControl6";
            // hyperLinkEdit3
            this.hyperLinkEdit3.DefaultString = "Import";
            this.hyperLinkEdit3.Dock = System.Windows.Forms.DockStyle.Top;
            this.hyperLinkEdit3.EditValue = "hyperLinkEdit3";
            this.hyperLinkEdit3.Location = new System.Drawing.Point(8, 18);
            this.hyperLinkEdit3.Name = "hyperLinkEdit3";
            this.hyperLinkEdit3.Properties.AllowFocused = false;
            this.hyperLinkEdit3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hyperLinkEdit3.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit3.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit3.Properties.Caption = "Import";
            this.hyperLinkEdit3.Properties.LinkColor = System.Drawing.Color.Black;
            this.hyperLinkEdit3.Size = new System.Drawing.Size(120, 18);
            this.hyperLinkEdit3.TabIndex = 1;
            this.hyperLinkEdit3.Click += new System.EventHandler(this.hyperLinkEdit3_Click);
            // hyperLinkEdit2
            this.hyperLinkEdit2.DefaultString = "Monitor";
            this.hyperLinkEdit2.Dock = System.Windows.Forms.DockStyle.Top;
        }
	}
}
