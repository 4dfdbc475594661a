/*
 * Lays out part of the form's start page: link editors that open creation and settings actions, a
 * bottom strip with start-tab and server pickers, and a read-only statistics grid bound to
 * TableStat's integer columns.
 */
using System;
using DevExpress.XtraEditors;
using BrivaNo.Communication;
using BrivaNo.Communication.PositionLoader;
using DevExpress.Utils;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraTab;
using DevExpress.Data.Filtering;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;

namespace BrivaNo{
	public partial class Main_Begin : LoadXtraForm{
		#region quasi windows designer code
		/// <summary>
		/// Only sets properties on existing fields, so every control here must already be created;
		/// link images come from the form's resources by name.
		/// </summary>
		private void InitializeComponentPart8(){
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Main_Begin));
			this.hyperLinkEdit2.EditValue = "hyperLinkEdit2";
			this.hyperLinkEdit2.Location = new System.Drawing.Point(8, 0);
			this.hyperLinkEdit2.Name = "hyperLinkEdit2";
			this.hyperLinkEdit2.Properties.AllowFocused = false;
			this.hyperLinkEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEdit2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.hyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEdit2.Properties.Appearance.Options.UseFont = true;
			this.hyperLinkEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit2.Properties.Caption = "Monitor";
			this.hyperLinkEdit2.Properties.LinkColor = System.Drawing.Color.Black;
			this.hyperLinkEdit2.Size = new System.Drawing.Size(120, 18);
			this.hyperLinkEdit2.TabIndex = 0;
			this.hyperLinkEdit2.Click += new EventHandler(this.hyperLinkEdit2_Click);
			
			//
			// label_TABHome_Other_Activity
			// 
			this.label_TABHome_Other_Activity.DefaultString = "Other activities";
			this.label_TABHome_Other_Activity.Dock = System.Windows.Forms.DockStyle.Top;
			this.label_TABHome_Other_Activity.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label_TABHome_Other_Activity.Location = new System.Drawing.Point(0, 0);
			this.label_TABHome_Other_Activity.Name = "label_TABHome_Other_Activity";
			this.label_TABHome_Other_Activity.Size = new System.Drawing.Size(128, 24);
			this.label_TABHome_Other_Activity.TabIndex = 2;
			this.label_TABHome_Other_Activity.Text = "Other activities";
			this.label_TABHome_Other_Activity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelControl4
			// 
			this.panelControl4.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(161)))));
			this.panelControl4.Appearance.Options.UseBorderColor = true;
			this.panelControl4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControl4.Location = new System.Drawing.Point(280, 0);
			this.panelControl4.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl4.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(1, 232);
			this.panelControl4.TabIndex = 15;
			this.panelControl4.Text = "panelControl4";
			// 
			// panelControl2
			// 
			this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl2.Appearance.Options.UseBackColor = true;
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.panelControl9);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControl2.DockPadding.Top = 8;
			this.panelControl2.Location = new System.Drawing.Point(8, 0);
			this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl2.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(272, 232);
			this.panelControl2.TabIndex = 14;
			this.panelControl2.Text = "panelControl2";
			// 
			// panelControl9
			// 
			this.panelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl9.Controls.Add(this.panelControl7);
			this.panelControl9.Controls.Add(this.panelControl3);
			this.panelControl9.Controls.Add(this.label_TABHome_createTitle);
			this.panelControl9.Location = new System.Drawing.Point(0, 8);
			this.panelControl9.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl9.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl9.Name = "panelControl9";
			this.panelControl9.Size = new System.Drawing.Size(272, 235);
			this.panelControl9.TabIndex = 11;
			this.panelControl9.Text = "panelControl9";
			// 
			// panelControl7
			// 
			this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl7.Controls.Add(this.hyperLinkEdit8);
			this.panelControl7.Controls.Add(this.hyperLinkEdit7);
			this.panelControl7.Controls.Add(this.hyperLinkEdit4);
			this.panelControl7.Controls.Add(this.hyperLinkEdit5);
			this.panelControl7.Controls.Add(this.hyperLinkEdit6);
			this.panelControl7.Controls.Add(this.panelControl8);
			this.panelControl7.Location = new System.Drawing.Point(136, 24);
			this.panelControl7.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl7.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl7.Name = "panelControl7";
			this.panelControl7.Size = new System.Drawing.Size(136, 211);
			this.panelControl7.TabIndex = 16;
			this.panelControl7.Text = "panelControl7";
			// 
			// hyperLinkEdit8
			// 
			this.hyperLinkEdit8.Cursor = System.Windows.Forms.Cursors.Default;
			this.hyperLinkEdit8.DefaultString = "Quarantine";
			this.hyperLinkEdit8.Dock = System.Windows.Forms.DockStyle.Top;
			this.hyperLinkEdit8.EditValue = "";
			this.hyperLinkEdit8.Location = new System.Drawing.Point(0, 121);
			this.hyperLinkEdit8.Name = "hyperLinkEdit8";
			this.hyperLinkEdit8.Properties.AllowFocused = false;
			this.hyperLinkEdit8.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEdit8.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEdit8.Properties.AutoHeight = false;
			this.hyperLinkEdit8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit8.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit8.Properties.Caption = "Quarantine";
			this.hyperLinkEdit8.Properties.HideSelection = false;
			this.hyperLinkEdit8.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit8.Properties.Image")));
			this.hyperLinkEdit8.Properties.LinkColor = System.Drawing.Color.Black;
			this.hyperLinkEdit8.Size = new System.Drawing.Size(136, 30);
			this.hyperLinkEdit8.TabIndex = 18;
			this.hyperLinkEdit8.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler( this.hyperLinkEdit8_OpenLink );
			// 
			// hyperLinkEdit7
			// 
			this.hyperLinkEdit7.Cursor = System.Windows.Forms.Cursors.Default;
			this.hyperLinkEdit7.DefaultString = "Printer";
			this.hyperLinkEdit7.Dock = System.Windows.Forms.DockStyle.Top;
			this.hyperLinkEdit7.EditValue = "";
			this.hyperLinkEdit7.Location = new System.Drawing.Point(0, 92);
			this.hyperLinkEdit7.Name = "hyperLinkEdit7";
			this.hyperLinkEdit7.Properties.AllowFocused = false;
			this.hyperLinkEdit7.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEdit7.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEdit7.Properties.AutoHeight = false;
			this.hyperLinkEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit7.Properties.Caption = "Printer";
			this.hyperLinkEdit7.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit7.Properties.Image")));
			this.hyperLinkEdit7.Properties.LinkColor = System.Drawing.Color.Black;
			this.hyperLinkEdit7.Size = new System.Drawing.Size(136, 29);
			this.hyperLinkEdit7.TabIndex = 17;
			this.hyperLinkEdit7.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler( this.hyperLinkEdit7_OpenLink );
			// 
			// hyperLinkEdit4
			// 
			this.hyperLinkEdit4.DefaultString = "Device";
			this.hyperLinkEdit4.Dock = System.Windows.Forms.DockStyle.Top;
			this.hyperLinkEdit4.EditValue = "";
			this.hyperLinkEdit4.Location = new System.Drawing.Point(0, 62);
			this.hyperLinkEdit4.Name = "hyperLinkEdit4";
			this.hyperLinkEdit4.Properties.AllowFocused = false;
			this.hyperLinkEdit4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEdit4.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEdit4.Properties.AutoHeight = false;
			this.hyperLinkEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit4.Properties.Caption = "Device";
			this.hyperLinkEdit4.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit4.Properties.Image")));
			this.hyperLinkEdit4.Properties.LinkColor = System.Drawing.Color.Black;
			this.hyperLinkEdit4.Size = new System.Drawing.Size(136, 30);
			this.hyperLinkEdit4.TabIndex = 14;
			this.hyperLinkEdit4.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler( this.hyperLinkEdit4_OpenLink );
			// 
			// hyperLinkEdit5
			// 
			this.hyperLinkEdit5.DefaultString = "Filter";
			this.hyperLinkEdit5.Dock = System.Windows.Forms.DockStyle.Top;
			this.hyperLinkEdit5.EditValue = "";
			this.hyperLinkEdit5.Location = new System.Drawing.Point(0, 33);
			this.hyperLinkEdit5.Name = "hyperLinkEdit5";
			this.hyperLinkEdit5.Properties.AllowFocused = false;
			this.hyperLinkEdit5.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEdit5.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEdit5.Properties.AutoHeight = false;
			this.hyperLinkEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit5.Properties.Caption = "Filter";
			this.hyperLinkEdit5.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit5.Properties.Image")));
			this.hyperLinkEdit5.Properties.LinkColor = System.Drawing.Color.Black;
			this.hyperLinkEdit5.Size = new System.Drawing.Size(136, 29);
			this.hyperLinkEdit5.TabIndex = 15;
			this.hyperLinkEdit5.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler( this.hyperLinkEdit5_OpenLink );
			// 
			// hyperLinkEdit6
			// 
			this.hyperLinkEdit6.DefaultString = "Log Filter";
			this.hyperLinkEdit6.Dock = System.Windows.Forms.DockStyle.Top;
			this.hyperLinkEdit6.EditValue = "";
			this.hyperLinkEdit6.Location = new System.Drawing.Point(0, 4);
			this.hyperLinkEdit6.Name = "hyperLinkEdit6";
			this.hyperLinkEdit6.Properties.AllowFocused = false;
			this.hyperLinkEdit6.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEdit6.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEdit6.Properties.AutoHeight = false;
			this.hyperLinkEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit6.Properties.Caption = "Log Filter";
			this.hyperLinkEdit6.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit6.Properties.Image")));
			this.hyperLinkEdit6.Properties.LinkColor = System.Drawing.Color.Black;
			this.hyperLinkEdit6.Size = new System.Drawing.Size(136, 29);
			this.hyperLinkEdit6.TabIndex = 16;
			this.hyperLinkEdit6.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler( this.hyperLinkEdit6_OpenLink );
			// 
			// panelControl8
			// 
			this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl8.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl8.Location = new System.Drawing.Point(0, 0);
			this.panelControl8.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl8.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl8.Name = "panelControl8";
			this.panelControl8.Size = new System.Drawing.Size(136, 4);
			this.panelControl8.TabIndex = 19;
			this.panelControl8.Text = "panelControl8";
			// 
			// panelControl3
			// 
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.tempLink);
			this.panelControl3.Controls.Add(this.hyperLinkEdit_NewAlert);
			this.panelControl3.Controls.Add(this.hyperLinkEdit_NewAutoReport);
			this.panelControl3.Controls.Add(this.hyperLinkEdit_NewFLT);
			this.panelControl3.Controls.Add(this.hyperLinkEdit_NewReport);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControl3.DockPadding.Left = 8;
			this.panelControl3.Location = new System.Drawing.Point(0, 24);
			this.panelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl3.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(136, 211);
			this.panelControl3.TabIndex = 15;
			this.panelControl3.Text = "panelControl3";
			// 
			// tempLink
			// 
			this.tempLink.EditValue = "tempLink";
			this.tempLink.Location = new System.Drawing.Point(24, 168);
			this.tempLink.Name = "tempLink";
			this.tempLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.tempLink.Size = new System.Drawing.Size(48, 20);
			this.tempLink.TabIndex = 14;
			this.tempLink.Visible = false;
			// 
			// hyperLinkEdit_NewAlert
			// 
			this.hyperLinkEdit_NewAlert.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hyperLinkEdit_NewAlert.DefaultString = "Alert";
			this.hyperLinkEdit_NewAlert.Dock = System.Windows.Forms.DockStyle.Top;
			this.hyperLinkEdit_NewAlert.EditValue = "Alert";
			this.hyperLinkEdit_NewAlert.Location = new System.Drawing.Point(8, 117);
			this.hyperLinkEdit_NewAlert.Name = "hyperLinkEdit_NewAlert";
			this.hyperLinkEdit_NewAlert.Properties.AllowFocused = false;
			this.hyperLinkEdit_NewAlert.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEdit_NewAlert.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEdit_NewAlert.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit_NewAlert.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit_NewAlert.Properties.Image")));
			this.hyperLinkEdit_NewAlert.Properties.LinkColor = System.Drawing.Color.Black;
			this.hyperLinkEdit_NewAlert.Properties.ReadOnly = true;
			this.hyperLinkEdit_NewAlert.Size = new System.Drawing.Size(128, 39);
			this.hyperLinkEdit_NewAlert.TabIndex = 13;
			this.hyperLinkEdit_NewAlert.Click += new System.EventHandler(this.hyperLinkEdit_NewAlert_Click);
			// 
			// hyperLinkEdit_NewAutoReport
			// 
			this.hyperLinkEdit_NewAutoReport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hyperLinkEdit_NewAutoReport.DefaultString = "Auto Report";
			this.hyperLinkEdit_NewAutoReport.Dock = System.Windows.Forms.DockStyle.Top;
			this.hyperLinkEdit_NewAutoReport.EditValue = "Auto Report";
			this.hyperLinkEdit_NewAutoReport.Location = new System.Drawing.Point(8, 78);
			this.hyperLinkEdit_NewAutoReport.Name = "hyperLinkEdit_NewAutoReport";
			this.hyperLinkEdit_NewAutoReport.Properties.AllowFocused = false;
			this.hyperLinkEdit_NewAutoReport.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEdit_NewAutoReport.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEdit_NewAutoReport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit_NewAutoReport.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit_NewAutoReport.Properties.Image")));
			this.hyperLinkEdit_NewAutoReport.Properties.LinkColor = System.Drawing.Color.Black;
			this.hyperLinkEdit_NewAutoReport.Properties.ReadOnly = true;
			this.hyperLinkEdit_NewAutoReport.Size = new System.Drawing.Size(128, 39);
			this.hyperLinkEdit_NewAutoReport.TabIndex = 12;
			this.hyperLinkEdit_NewAutoReport.Click += new System.EventHandler(this.hyperLinkEdit_NewAutoReport_Click);
			// 
			// hyperLinkEdit_NewFLT
			// 
			this.hyperLinkEdit_NewFLT.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hyperLinkEdit_NewFLT.DefaultString = "FLT";
			this.hyperLinkEdit_NewFLT.Dock = System.Windows.Forms.DockStyle.Top;
			this.hyperLinkEdit_NewFLT.EditValue = "FLT";
			this.hyperLinkEdit_NewFLT.Location = new System.Drawing.Point(8, 39);
			this.hyperLinkEdit_NewFLT.Name = "hyperLinkEdit_NewFLT";
			this.hyperLinkEdit_NewFLT.Properties.AllowFocused = false;
			this.hyperLinkEdit_NewFLT.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEdit_NewFLT.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEdit_NewFLT.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit_NewFLT.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit_NewFLT.Properties.Image")));
			this.hyperLinkEdit_NewFLT.Properties.LinkColor = System.Drawing.Color.Black;
			this.hyperLinkEdit_NewFLT.Properties.ReadOnly = true;
			this.hyperLinkEdit_NewFLT.Size = new System.Drawing.Size(128, 39);
			this.hyperLinkEdit_NewFLT.TabIndex = 11;
			this.hyperLinkEdit_NewFLT.Click += new System.EventHandler(this.hyperLinkEdit_NewFLT_Click);
			// 
			// hyperLinkEdit_NewReport
			// 
			this.hyperLinkEdit_NewReport.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hyperLinkEdit_NewReport.DefaultString = "Report";
			this.hyperLinkEdit_NewReport.Dock = System.Windows.Forms.DockStyle.Top;
			this.hyperLinkEdit_NewReport.EditValue = "Report";
			this.hyperLinkEdit_NewReport.Location = new System.Drawing.Point(8, 0);
			this.hyperLinkEdit_NewReport.Name = "hyperLinkEdit_NewReport";
			this.hyperLinkEdit_NewReport.Properties.AllowFocused = false;
			this.hyperLinkEdit_NewReport.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.hyperLinkEdit_NewReport.Properties.Appearance.Options.UseBackColor = true;
			this.hyperLinkEdit_NewReport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.hyperLinkEdit_NewReport.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hyperLinkEdit_NewReport.Properties.Image")));
			this.hyperLinkEdit_NewReport.Properties.LinkColor = System.Drawing.Color.Black;
			this.hyperLinkEdit_NewReport.Properties.ReadOnly = true;
			this.hyperLinkEdit_NewReport.Size = new System.Drawing.Size(128, 39);
			this.hyperLinkEdit_NewReport.TabIndex = 10;
			this.hyperLinkEdit_NewReport.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler( this.hyperLinkEdit_NewReport_OpenLink );
			// 
			// label_TABHome_createTitle
			// 
			this.label_TABHome_createTitle.DefaultString = "Create";
			this.label_TABHome_createTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.label_TABHome_createTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label_TABHome_createTitle.Location = new System.Drawing.Point(0, 0);
			this.label_TABHome_createTitle.Name = "label_TABHome_createTitle";
			this.label_TABHome_createTitle.Size = new System.Drawing.Size(272, 24);
			this.label_TABHome_createTitle.TabIndex = 9;
			this.label_TABHome_createTitle.Text = "Create";
			this.label_TABHome_createTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelControl_BottomContainer
			// 
			this.panelControl_BottomContainer.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl_BottomContainer.Appearance.Options.UseBackColor = true;
			this.panelControl_BottomContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_BottomContainer.Controls.Add(this.panelControl5);
			this.panelControl_BottomContainer.Controls.Add(this.panelControl_tabselect_container);
			this.panelControl_BottomContainer.Controls.Add(this.panelControl_reconnectContainer);
			this.panelControl_BottomContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl_BottomContainer.Location = new System.Drawing.Point(213, 264);
			this.panelControl_BottomContainer.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl_BottomContainer.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl_BottomContainer.Name = "panelControl_BottomContainer";
			this.panelControl_BottomContainer.Size = new System.Drawing.Size(422, 80);
			this.panelControl_BottomContainer.TabIndex = 16;
			this.panelControl_BottomContainer.Text = "panelControl4";
			this.panelControl_BottomContainer.Resize += new EventHandler(this.panelControl_BottomContainer_Resize);
			// 
			// panelControl5
			// 
			this.panelControl5.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(157)))), ((int)(((byte)(161)))));
			this.panelControl5.Appearance.Options.UseBackColor = true;
			this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl5.Location = new System.Drawing.Point(0, 0);
			this.panelControl5.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl5.Name = "panelControl5";
			this.panelControl5.Size = new System.Drawing.Size(422, 1);
			this.panelControl5.TabIndex = 16;
			this.panelControl5.Text = "panelControl5";
			// 
			// panelControl_tabselect_container
			// 
			this.panelControl_tabselect_container.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_tabselect_container.Controls.Add(this.label2);
			this.panelControl_tabselect_container.Controls.Add(this.imageComboBoxEdit1);
			this.panelControl_tabselect_container.DockPadding.Left = 8;
			this.panelControl_tabselect_container.Location = new System.Drawing.Point(0, 0);
			this.panelControl_tabselect_container.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl_tabselect_container.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl_tabselect_container.Name = "panelControl_tabselect_container";
			this.panelControl_tabselect_container.Size = new System.Drawing.Size(421, 40);
			this.panelControl_tabselect_container.TabIndex = 14;
			this.panelControl_tabselect_container.Text = "panelControl3";
			// 
			// label2
			// 
			this.label2.DefaultString = "Select the active tab page after login";
			this.label2.Dock = System.Windows.Forms.DockStyle.Left;
			this.label2.Location = new System.Drawing.Point(8, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(280, 40);
			this.label2.TabIndex = 12;
			this.label2.Text = "Select the active tab page after login";
			label2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// imageComboBoxEdit1
			// 
			this.imageComboBoxEdit1.EditValue = "imageComboBoxEdit1";
			this.imageComboBoxEdit1.Location = new System.Drawing.Point(296, 10);
			this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
			this.imageComboBoxEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.imageComboBoxEdit1.Properties.Items.AddRange(new object[] {new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Home", 0, 24), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Monitor", 1, 25), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Reports", 2, 26), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("FLT", 3, 22), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Auto Reports", 5, 21), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Alerts", 6, 20), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Center", 7, 23)});
			this.imageComboBoxEdit1.Properties.LookAndFeel.SkinName = "EagleEyeOS20";
			this.imageComboBoxEdit1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			this.imageComboBoxEdit1.Properties.NullText = "Please select";
			this.imageComboBoxEdit1.Properties.SmallImages = this.imageList_MB_Toolbars;
			this.imageComboBoxEdit1.Size = new System.Drawing.Size(120, 20);
			this.imageComboBoxEdit1.TabIndex = 8;
			this.imageComboBoxEdit1.EditValueChanged += new EventHandler(this.imageComboBoxEdit1_EditValueChanged);
			// 
			// panelControl_reconnectContainer
			// 
			this.panelControl_reconnectContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_reconnectContainer.Controls.Add(this.label3);
			this.panelControl_reconnectContainer.Controls.Add(this.imageComboBoxEdit2);
			this.panelControl_reconnectContainer.DockPadding.Left = 8;
			this.panelControl_reconnectContainer.Location = new System.Drawing.Point(0, 40);
			this.panelControl_reconnectContainer.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl_reconnectContainer.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl_reconnectContainer.Name = "panelControl_reconnectContainer";
			this.panelControl_reconnectContainer.Size = new System.Drawing.Size(421, 40);
			this.panelControl_reconnectContainer.TabIndex = 15;
			this.panelControl_reconnectContainer.Text = "panelControl4";
			// 
			// label3
			// 
			this.label3.DefaultString = "Select a server to connect";
			this.label3.Dock = System.Windows.Forms.DockStyle.Left;
			this.label3.Location = new System.Drawing.Point(8, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(280, 40);
			this.label3.TabIndex = 13;
			this.label3.Text = "Select a server to connect";
			label3.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// imageComboBoxEdit2
			// 
			this.imageComboBoxEdit2.EditValue = "imageComboBoxEdit2";
			this.imageComboBoxEdit2.Location = new System.Drawing.Point(296, 10);
			this.imageComboBoxEdit2.Name = "imageComboBoxEdit2";
			this.imageComboBoxEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.imageComboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
			this.imageComboBoxEdit2.Properties.Items.AddRange(new object[] {new DevExpress.XtraEditors.Controls.ImageComboBoxItem("localhost", 0, 62), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("server01.example", 1, 62), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("server02.example", 2, 62), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("server-03.example", 3, 62)});
			this.imageComboBoxEdit2.Properties.NullText = "Please select";
			this.imageComboBoxEdit2.Properties.SmallImages = this.imageList_MB_Toolbars;
			this.imageComboBoxEdit2.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.imageComboBoxEdit2_Properties_ButtonClick);
			this.imageComboBoxEdit2.Size = new System.Drawing.Size(120, 20);
			this.imageComboBoxEdit2.TabIndex = 11;
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControl1.Location = new System.Drawing.Point(212, 2);
			this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl1.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(1, 342);
			this.panelControl1.TabIndex = 3;
			this.panelControl1.Text = "panelControl1";
			// 
			// panelControl_MB_Home_picConteiner
			// 
			this.panelControl_MB_Home_picConteiner.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.panelControl_MB_Home_picConteiner.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.panelControl_MB_Home_picConteiner.Appearance.Options.UseBackColor = true;
			this.panelControl_MB_Home_picConteiner.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_MB_Home_picConteiner.Controls.Add(this.panelControl_statContainer);
			this.panelControl_MB_Home_picConteiner.Controls.Add(this.label_MB_Home_Welcome);
			this.panelControl_MB_Home_picConteiner.Controls.Add(this.panelControl_MB_Home_picLogo);
			this.panelControl_MB_Home_picConteiner.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControl_MB_Home_picConteiner.Location = new System.Drawing.Point(2, 2);
			this.panelControl_MB_Home_picConteiner.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl_MB_Home_picConteiner.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl_MB_Home_picConteiner.Name = "panelControl_MB_Home_picConteiner";
			this.panelControl_MB_Home_picConteiner.Size = new System.Drawing.Size(210, 342);
			this.panelControl_MB_Home_picConteiner.TabIndex = 0;
			this.panelControl_MB_Home_picConteiner.Text = "panelControl1";
			// 
			// panelControl_statContainer
			// 
			this.panelControl_statContainer.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelControl_statContainer.Appearance.Options.UseBackColor = true;
			this.panelControl_statContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_statContainer.Controls.Add(this.statVGrid);
			this.panelControl_statContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl_statContainer.DockPadding.Right = 16;
			this.panelControl_statContainer.Location = new System.Drawing.Point(0, 152);
			this.panelControl_statContainer.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl_statContainer.LookAndFeel.UseWindowsXPTheme = false;
			this.panelControl_statContainer.Name = "panelControl_statContainer";
			this.panelControl_statContainer.Size = new System.Drawing.Size(210, 190);
			this.panelControl_statContainer.TabIndex = 5;
			this.panelControl_statContainer.Text = "panelControl5";
			// 
			// statVGrid
			// 
			this.statVGrid.Appearance.BandBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.BandBorder.Options.UseBackColor = true;
			this.statVGrid.Appearance.Category.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.Category.ForeColor = System.Drawing.Color.Black;
			this.statVGrid.Appearance.Category.Options.UseBackColor = true;
			this.statVGrid.Appearance.Category.Options.UseForeColor = true;
			this.statVGrid.Appearance.DisabledRecordValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.DisabledRecordValue.ForeColor = System.Drawing.Color.Black;
			this.statVGrid.Appearance.DisabledRecordValue.Options.UseBackColor = true;
			this.statVGrid.Appearance.DisabledRecordValue.Options.UseForeColor = true;
			this.statVGrid.Appearance.DisabledRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.DisabledRow.ForeColor = System.Drawing.Color.Black;
			this.statVGrid.Appearance.DisabledRow.Options.UseBackColor = true;
			this.statVGrid.Appearance.DisabledRow.Options.UseForeColor = true;
			this.statVGrid.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.Empty.ForeColor = System.Drawing.Color.Black;
			this.statVGrid.Appearance.Empty.Options.UseBackColor = true;
			this.statVGrid.Appearance.Empty.Options.UseForeColor = true;
			this.statVGrid.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.statVGrid.Appearance.FocusedCell.Options.UseBackColor = true;
			this.statVGrid.Appearance.FocusedCell.Options.UseForeColor = true;
			this.statVGrid.Appearance.FocusedRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.FocusedRecord.ForeColor = System.Drawing.Color.Black;
			this.statVGrid.Appearance.FocusedRecord.Options.UseBackColor = true;
			this.statVGrid.Appearance.FocusedRecord.Options.UseForeColor = true;
			this.statVGrid.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.FocusedRow.Options.UseBackColor = true;
			this.statVGrid.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.statVGrid.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.HorzLine.Options.UseBackColor = true;
			this.statVGrid.Appearance.PressedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.PressedRow.ForeColor = System.Drawing.Color.Black;
			this.statVGrid.Appearance.PressedRow.Options.UseBackColor = true;
			this.statVGrid.Appearance.PressedRow.Options.UseForeColor = true;
			this.statVGrid.Appearance.RecordValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.RecordValue.ForeColor = System.Drawing.Color.Black;
			this.statVGrid.Appearance.RecordValue.Options.UseBackColor = true;
			this.statVGrid.Appearance.RecordValue.Options.UseForeColor = true;
			this.statVGrid.Appearance.RecordValue.Options.UseTextOptions = true;
			this.statVGrid.Appearance.RecordValue.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.statVGrid.Appearance.RowHeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.RowHeaderPanel.ForeColor = System.Drawing.Color.Black;
			this.statVGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
			this.statVGrid.Appearance.RowHeaderPanel.Options.UseForeColor = true;
			this.statVGrid.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
			this.statVGrid.Appearance.VertLine.Options.UseBackColor = true;
			this.statVGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.statVGrid.DataMember = "TableStat";
			this.statVGrid.DataSource = this.dataSetHomeStat;
			this.statVGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statVGrid.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
			this.statVGrid.Location = new System.Drawing.Point(0, 0);
			this.statVGrid.Name = "statVGrid";
			this.statVGrid.OptionsBehavior.ResizeHeaderPanel = false;
			this.statVGrid.OptionsBehavior.ResizeRowHeaders = false;
			this.statVGrid.OptionsBehavior.ResizeRowValues = false;
			this.statVGrid.OptionsView.ShowButtons = false;
			this.statVGrid.OptionsView.ShowHorzLines = false;
			this.statVGrid.OptionsView.ShowVertLines = false;
			this.statVGrid.RecordWidth = 40;
			this.statVGrid.RowHeaderWidth = 190;
			this.statVGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {this.categoryRow1});
			this.statVGrid.Size = new System.Drawing.Size(194, 190);
			this.statVGrid.TabIndex = 0;
			// 
			// dataSetHomeStat
			// 
			this.dataSetHomeStat.DataSetName = "NewDataSet";
			this.dataSetHomeStat.Locale = new System.Globalization.CultureInfo("hu-HU");
			this.dataSetHomeStat.Tables.AddRange(new System.Data.DataTable[] {this.dataTableStat});
			// 
			// dataTableStat
			// 
			this.dataTableStat.Columns.AddRange(new System.Data.DataColumn[] {this.dataColumnDevices, this.dataColumnFilters, this.dataColumnLogFilters, this.dataColumnPrinters, this.dataColumnQuarantines, this.dataColumnRules, this.dataColumnHosts, this.dataColumnOperators, this.dataColumnHostgroup});
			this.dataTableStat.TableName = "TableStat";
			// 
			// dataColumnDevices
			// 
			this.dataColumnDevices.ColumnName = "Devices";
			this.dataColumnDevices.DataType = typeof(int);
			// 
			// dataColumnFilters
			// 
			this.dataColumnFilters.ColumnName = "Filters";
			this.dataColumnFilters.DataType = typeof(int);
			// 
			// dataColumnLogFilters
			// 
			this.dataColumnLogFilters.ColumnName = "LogFilters";
			this.dataColumnLogFilters.DataType = typeof(int);
			// 
			// dataColumnPrinters
			// 
			this.dataColumnPrinters.ColumnName = "Printers";
			this.dataColumnPrinters.DataType = typeof(int);
			// 
			// dataColumnQuarantines
			// 
			this.dataColumnQuarantines.ColumnName = "Quarantines";
			this.dataColumnQuarantines.DataType = typeof(int);
			// 
			// dataColumnRules
			// 
			this.dataColumnRules.ColumnName = "Rules";
			this.dataColumnRules.DataType = typeof(int);
			// 
			// dataColumnHosts
			// 
			this.dataColumnHosts.ColumnName = "Hosts";
			this.dataColumnHosts.DataType = typeof(int);
			// 
			// dataColumnOperators
			// 
			this.dataColumnOperators.ColumnName = "Operators";
			this.dataColumnOperators.DataType = typeof(int);
			// 
			// dataColumnHostgroup
			// 
			this.dataColumnHostgroup.ColumnName = "Hostgroup";
			this.dataColumnHostgroup.DataType = typeof(int);
			// 
			// categoryRow1
			// 
			this.categoryRow1.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {this.editorRowStatLogFilters, this.editorRowStatFilters, this.editorRowStatDevices, this.editorRowStatPrinter, this.editorRowStatQuarantines, this.editorRowStatRules, this.editorRowStatHost, this.editorRowStatHostgroup, this.editorRowStatUsers});
			this.categoryRow1.Height = 19;
			this.categoryRow1.Name = "categoryRow1";
			this.categoryRow1.OptionsRow.AllowFocus = false;
			this.categoryRow1.OptionsRow.AllowMove = false;
			this.categoryRow1.OptionsRow.AllowMoveToCustomizationForm = false;
			this.categoryRow1.OptionsRow.AllowSize = false;
			this.categoryRow1.OptionsRow.DblClickExpanding = false;
			this.categoryRow1.OptionsRow.ShowInCustomizationForm = false;
			this.categoryRow1.Properties.Caption = "Statistics";
			// 
			// editorRowStatLogFilters
			// 
			this.editorRowStatLogFilters.DefaultString = "Log Filters";
			this.editorRowStatLogFilters.Description = "";
			this.editorRowStatLogFilters.Name = "editorRowStatLogFilters";
			this.editorRowStatLogFilters.OptionsRow.AllowFocus = false;
			this.editorRowStatLogFilters.OptionsRow.AllowSize = false;
			this.editorRowStatLogFilters.Properties.Caption = "Log Filters";
			this.editorRowStatLogFilters.Properties.FieldName = "LogFilters";
			this.editorRowStatLogFilters.Properties.ReadOnly = true;
			// 
			// editorRowStatFilters
			// 
			this.editorRowStatFilters.DefaultString = "Filters";
			this.editorRowStatFilters.Description = "";
			this.editorRowStatFilters.Name = "editorRowStatFilters";
			this.editorRowStatFilters.OptionsRow.AllowFocus = false;
			this.editorRowStatFilters.OptionsRow.AllowSize = false;
			this.editorRowStatFilters.Properties.Caption = "Filters";
			this.editorRowStatFilters.Properties.FieldName = "Filters";
			this.editorRowStatFilters.Properties.ReadOnly = true;
			// 
			// editorRowStatDevices
			// 
			this.editorRowStatDevices.DefaultString = "Devices";
			this.editorRowStatDevices.Description = "";
			this.editorRowStatDevices.Height = 16;
			this.editorRowStatDevices.Name = "editorRowStatDevices";
			this.editorRowStatDevices.OptionsRow.AllowFocus = false;
			this.editorRowStatDevices.OptionsRow.AllowSize = false;
			this.editorRowStatDevices.Properties.Caption = "Devices";
			this.editorRowStatDevices.Properties.FieldName = "Devices";
			this.editorRowStatDevices.Properties.ReadOnly = true;
			// 
			// editorRowStatPrinter
			// 
			this.editorRowStatPrinter.DefaultString = "Printers";
			this.editorRowStatPrinter.Description = "";
			this.editorRowStatPrinter.Name = "editorRowStatPrinter";
			this.editorRowStatPrinter.OptionsRow.AllowFocus = false;
			this.editorRowStatPrinter.OptionsRow.AllowSize = false;
			this.editorRowStatPrinter.Properties.Caption = "Printers";
			this.editorRowStatPrinter.Properties.FieldName = "Printers";
			this.editorRowStatPrinter.Properties.ReadOnly = true;
			// 
			// editorRowStatQuarantines
			// 
			this.editorRowStatQuarantines.DefaultString = "Quarantines";
			this.editorRowStatQuarantines.Description = "";
			this.editorRowStatQuarantines.Name = "editorRowStatQuarantines";
			this.editorRowStatQuarantines.OptionsRow.AllowFocus = false;
			this.editorRowStatQuarantines.OptionsRow.AllowSize = false;
			this.editorRowStatQuarantines.Properties.Caption = "Quarantines";
			this.editorRowStatQuarantines.Properties.FieldName = "Quarantines";
			this.editorRowStatQuarantines.Properties.ReadOnly = true;
			// 
			// editorRowStatRules
			// 
			this.editorRowStatRules.DefaultString = "Rule Groups";
			this.editorRowStatRules.Description = "";
			this.editorRowStatRules.Name = "editorRowStatRules";
			this.editorRowStatRules.OptionsRow.AllowFocus = false;
			this.editorRowStatRules.OptionsRow.AllowSize = false;
			this.editorRowStatRules.Properties.Caption = "Rule Groups";
			this.editorRowStatRules.Properties.FieldName = "Rules";
			this.editorRowStatRules.Properties.ReadOnly = true;
			// 
			// editorRowStatHost
			// 
			this.editorRowStatHost.DefaultString = "Hosts";
			this.editorRowStatHost.Description = "";
			this.editorRowStatHost.Name = "editorRowStatHost";
			this.editorRowStatHost.OptionsRow.AllowFocus = false;
			this.editorRowStatHost.OptionsRow.AllowSize = false;
			this.editorRowStatHost.Properties.Caption = "Hosts";
			this.editorRowStatHost.Properties.FieldName = "Hosts";
			this.editorRowStatHost.Properties.ReadOnly = true;
			// 
			// editorRowStatHostgroup
			// 
			this.editorRowStatHostgroup.DefaultString = "Host Groups";
			this.editorRowStatHostgroup.Description = "";
		}   
		#endregion
	}
}
