/*
 * Shows auto reports in an upper grid and their runs in a lower grid, with the runs filtered to
 * the reports selected above. Setting AutoReportMode filters both grids by start type and stores
 * RunsDefaultFilter. ChangeCondition then rebuilds the runs filter from that default plus the IDs
 * of the selected reports, and it runs again on each selection change. Double-clicks open a
 * report's properties, or open a run through Main_Begin.AddAutoReport with flags chosen by report
 * type. Delete and run actions send each selected report ID to Dispatcher and react to the numeric
 * result it returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BrivaNo;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.PositionLoader;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

namespace BrivaNo.Communication.Functions.AutoReport
{
	public class AutoReportView : LoadXtraUserControl
	{
		private LoadSplitContainer splitContainerControlSplitter;
		public DataBase.AutoReportView dataViewAutoReports;
		private LoadGridControl gridControlAutoReports;
		private LoadDataGrid gridViewAutoReports;
		private AutoReportRunView dataViewSelectedReportRuns;
		private LoadGridControl gridControlReportRuns;
		private LoadDataGrid gridViewReportRuns;
		private GridColumn colID;
		private GridColumn colName;
		private GridColumn colStartType;
		private GridColumn colCreator;
		private GridColumn colCreated;
		private GridColumn colLastRun;
		private GridColumn colState;
		private GridColumn colModified;
		private GridColumn colTimeStamp;
		private GridColumn colID1;
		private GridColumn colReportID;
		private GridColumn colReport;
		private GridColumn colElements;
		private GridColumn colBlocks;
		private GridColumn colStartTime;
		private GridColumn colStopTime;
		private StartTypeLookUpEdit repositoryItemLookUpEditStartType;
		private GridColumn colReportType;
		private ReportTypeLookUpEditAlert repositoryItemLookUpEditReportType;
		private ReportStateLookUpEdit repositoryItemLookUpEditReportState;

		private LoadPanelControl panelControl_BottomBorder;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// When true and no report is selected, the runs grid shows every run matching
		/// RunsDefaultFilter; when false it shows only runs whose report ID is 0. AutoReportMode
		/// overwrites this value.
		/// </summary>
		public bool ShowAllAsDefault = true;

		/// <summary>
		/// Acts only while the report grid has focus. It sends a delete request for each selected
		/// report. Unlike simpleButtonDelete_Click, it ignores the Dispatcher result and leaves the
		/// local rows in place.
		/// </summary>
		public void DeleteActive()
		{
			if (this.ActiveControl == gridControlAutoReports)
			{
				// With exactly one row in the grid, selecting all makes that row part of the loop
				// even if it wasn't selected.
				if (gridViewAutoReports.RowCount == 1) gridViewAutoReports.SelectAll();
				for (int i = 0; gridViewAutoReports.SelectedRowsCount > i; i ++)
				{
					Int64 id = 0;
					id = (long) gridViewAutoReports.GetDataRow(gridViewAutoReports.GetSelectedRows()[i])[MainDatabase.MainData.dataColumnAutoReportID];
					Dispatcher.DeleteAutoReport(new Dispatcher.OperationResult(id));
				}
			}
		}

		public AutoReportView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Holds the last value given to AutoReportMode. It picks the properties window type on
		/// report double-click, and its negation is the last argument passed to AddAutoReport.
		/// </summary>
		private bool AutoReport = false;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splitContainerControlSplitter = new BrivaNo.Communication.PositionLoader.LoadSplitContainer();
			this.panelControl_BottomBorder = new BrivaNo.Communication.PositionLoader.LoadPanelControl();
			this.gridControlAutoReports = new BrivaNo.Communication.PositionLoader.LoadGridControl();
			this.dataViewAutoReports = new BrivaNo.Communication.DataBase.AutoReportView();
			this.gridViewAutoReports = new BrivaNo.Communication.PositionLoader.LoadDataGrid();
			this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStartType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEditStartType = new BrivaNo.Communication.DataBase.StartTypeLookUpEdit();
			this.colCreator = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLastRun = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEditReportState = new BrivaNo.Communication.DataBase.ReportStateLookUpEdit();
			this.colModified = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colReportType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEditReportType = new BrivaNo.Communication.DataBase.ReportTypeLookUpEditAlert();
			this.gridControlReportRuns = new BrivaNo.Communication.PositionLoader.LoadGridControl();
			this.dataViewSelectedReportRuns = new BrivaNo.Communication.DataBase.AutoReportRunView();
			this.gridViewReportRuns = new BrivaNo.Communication.PositionLoader.LoadDataGrid();
			this.colID1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colReportID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colReport = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colElements = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBlocks = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStopTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlSplitter)).BeginInit();
			this.splitContainerControlSplitter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_BottomBorder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlAutoReports)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewAutoReports)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAutoReports)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditStartType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditReportState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditReportType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlReportRuns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewSelectedReportRuns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewReportRuns)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainerControlSplitter
			// 
			this.splitContainerControlSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControlSplitter.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
			this.splitContainerControlSplitter.Horizontal = false;
			this.splitContainerControlSplitter.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControlSplitter.Name = "splitContainerControlSplitter";
			// 
			// splitContainerControlSplitter.Panel1
			// 
			this.splitContainerControlSplitter.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.splitContainerControlSplitter.Panel1.Controls.Add(this.panelControl_BottomBorder);
			this.splitContainerControlSplitter.Panel1.Controls.Add(this.gridControlAutoReports);
			this.splitContainerControlSplitter.Panel1.Text = "splitContainerControl1_Panel1";
			// 
			// splitContainerControlSplitter.Panel2
			// 
			this.splitContainerControlSplitter.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.splitContainerControlSplitter.Panel2.Controls.Add(this.gridControlReportRuns);
			this.splitContainerControlSplitter.Panel2.Text = "splitContainerControl1_Panel2";
			this.splitContainerControlSplitter.Size = new System.Drawing.Size(624, 432);
			this.splitContainerControlSplitter.SplitterPosition = 215;
			this.splitContainerControlSplitter.TabIndex = 0;
			this.splitContainerControlSplitter.Text = "splitContainerControl1";
			// 
			// panelControl_BottomBorder
			// 
			this.panelControl_BottomBorder.Appearance.BorderColor = System.Drawing.Color.FromArgb(((byte)(156)), ((byte)(181)), ((byte)(199)));
			this.panelControl_BottomBorder.Appearance.Options.UseBorderColor = true;
			this.panelControl_BottomBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl_BottomBorder.Location = new System.Drawing.Point(0, 214);
			this.panelControl_BottomBorder.Name = "panelControl_BottomBorder";
			this.panelControl_BottomBorder.Size = new System.Drawing.Size(624, 1);
			this.panelControl_BottomBorder.TabIndex = 1;
			this.panelControl_BottomBorder.Text = "panelControl1";
			// 
			// gridControlAutoReports
			// 
			this.gridControlAutoReports.DataSource = this.dataViewAutoReports;
			this.gridControlAutoReports.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gridControlAutoReports.EmbeddedNavigator
			// 
			this.gridControlAutoReports.EmbeddedNavigator.Name = "";
			this.gridControlAutoReports.Location = new System.Drawing.Point(0, 0);
			this.gridControlAutoReports.MainView = this.gridViewAutoReports;
			this.gridControlAutoReports.Name = "gridControlAutoReports";
			this.gridControlAutoReports.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																															   this.repositoryItemLookUpEditStartType,
																															   this.repositoryItemLookUpEditReportType,
																															   this.repositoryItemLookUpEditReportState});
			this.gridControlAutoReports.Size = new System.Drawing.Size(624, 215);
			this.gridControlAutoReports.TabIndex = 0;
			this.gridControlAutoReports.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																												 this.gridViewAutoReports});
			this.gridControlAutoReports.DoubleClick += new System.EventHandler(this.gridControlAutoReports_DoubleClick);
			// 
			// gridViewAutoReports
			// 
			this.gridViewAutoReports.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(237)), ((byte)(255)));
			this.gridViewAutoReports.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gridViewAutoReports.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(237)), ((byte)(255)));
			this.gridViewAutoReports.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewAutoReports.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewAutoReports.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridViewAutoReports.Appearance.GroupPanel.Options.UseTextOptions = true;
			this.gridViewAutoReports.Appearance.GroupPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridViewAutoReports.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((byte)(240)), ((byte)(240)), ((byte)(240)));
			this.gridViewAutoReports.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewAutoReports.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridViewAutoReports.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gridViewAutoReports.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(237)), ((byte)(255)));
			this.gridViewAutoReports.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewAutoReports.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewAutoReports.Appearance.SelectedRow.Options.UseForeColor = true;
			this.gridViewAutoReports.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridViewAutoReports.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									   this.colID,
																									   this.colName,
																									   this.colStartType,
																									   this.colCreator,
																									   this.colCreated,
																									   this.colLastRun,
																									   this.colState,
																									   this.colModified,
																									   this.colTimeStamp,
																									   this.colReportType});
			this.gridViewAutoReports.GridControl = this.gridControlAutoReports;
			this.gridViewAutoReports.Name = "gridViewAutoReports";
			this.gridViewAutoReports.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewAutoReports.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridViewAutoReports.OptionsSelection.MultiSelect = true;
			this.gridViewAutoReports.OptionsView.ShowGroupPanel = false;
			this.gridViewAutoReports.OptionsView.ShowIndicator = false;
			this.gridViewAutoReports.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewAutoReports_SelectionChanged);
			this.gridViewAutoReports.Click += new System.EventHandler(this.gridViewAutoReports_Click);
			// 
			// colID
			// 
			this.colID.Caption = "ID";
			this.colID.FieldName = "ID";
			this.colID.Name = "colID";
			this.colID.OptionsColumn.AllowEdit = false;
			this.colID.OptionsColumn.AllowFocus = false;
			this.colID.OptionsColumn.ReadOnly = true;
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowEdit = false;
			this.colName.OptionsColumn.AllowFocus = false;
			this.colName.OptionsColumn.ReadOnly = true;
			this.colName.Visible = true;
			this.colName.VisibleIndex = 0;
			// 
			// colStartType
			// 
			this.colStartType.Caption = "StartType";
			this.colStartType.ColumnEdit = this.repositoryItemLookUpEditStartType;
			this.colStartType.FieldName = "StartType";
			this.colStartType.Name = "colStartType";
			this.colStartType.OptionsColumn.AllowEdit = false;
			this.colStartType.OptionsColumn.AllowFocus = false;
			this.colStartType.OptionsColumn.ReadOnly = true;
			this.colStartType.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// repositoryItemLookUpEditStartType
			// 
			this.repositoryItemLookUpEditStartType.AutoHeight = false;
			this.repositoryItemLookUpEditStartType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditStartType.DisplayMember = "Name";
			this.repositoryItemLookUpEditStartType.Name = "repositoryItemLookUpEditStartType";
			this.repositoryItemLookUpEditStartType.ValueMember = "ID";
			// 
			// colCreator
			// 
			this.colCreator.Caption = "Creator";
			this.colCreator.FieldName = "Creator";
			this.colCreator.Name = "colCreator";
			this.colCreator.OptionsColumn.AllowEdit = false;
			this.colCreator.OptionsColumn.AllowFocus = false;
			this.colCreator.OptionsColumn.ReadOnly = true;
			this.colCreator.Visible = true;
			this.colCreator.VisibleIndex = 1;
			// 
			// colCreated
			// 
			this.colCreated.Caption = "Created";
			this.colCreated.DisplayFormat.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.colCreated.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colCreated.FieldName = "Created";
			this.colCreated.Name = "colCreated";
			this.colCreated.OptionsColumn.AllowEdit = false;
			this.colCreated.OptionsColumn.AllowFocus = false;
			this.colCreated.OptionsColumn.ReadOnly = true;
			this.colCreated.Visible = true;
			this.colCreated.VisibleIndex = 2;
			// 
			// colLastRun
			// 
			this.colLastRun.Caption = "Last Run";
			this.colLastRun.DisplayFormat.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.colLastRun.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colLastRun.FieldName = "Last Run";
			this.colLastRun.Name = "colLastRun";
			this.colLastRun.OptionsColumn.AllowEdit = false;
			this.colLastRun.OptionsColumn.AllowFocus = false;
			this.colLastRun.OptionsColumn.ReadOnly = true;
			this.colLastRun.Visible = true;
			this.colLastRun.VisibleIndex = 4;
			// 
			// colState
			// 
			this.colState.Caption = "State";
			this.colState.ColumnEdit = this.repositoryItemLookUpEditReportState;
			this.colState.FieldName = "State";
			this.colState.Name = "colState";
			this.colState.OptionsColumn.AllowEdit = false;
			this.colState.OptionsColumn.AllowFocus = false;
			this.colState.OptionsColumn.ReadOnly = true;
			this.colState.Visible = true;
			this.colState.VisibleIndex = 5;
			// 
			// repositoryItemLookUpEditReportState
			// 
			this.repositoryItemLookUpEditReportState.AutoHeight = false;
			this.repositoryItemLookUpEditReportState.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditReportState.DisplayMember = "Name";
			this.repositoryItemLookUpEditReportState.Name = "repositoryItemLookUpEditReportState";
			this.repositoryItemLookUpEditReportState.ValueMember = "ID";
			// 
			// colModified
			// 
			this.colModified.Caption = "Modified";
			this.colModified.DisplayFormat.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.colModified.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colModified.FieldName = "Modified";
			this.colModified.Name = "colModified";
			this.colModified.OptionsColumn.AllowEdit = false;
			this.colModified.OptionsColumn.AllowFocus = false;
			this.colModified.OptionsColumn.ReadOnly = true;
			this.colModified.Visible = true;
			this.colModified.VisibleIndex = 3;
			// 
			// colTimeStamp
			// 
			this.colTimeStamp.Caption = "TimeStamp";
			this.colTimeStamp.FieldName = "TimeStamp";
			this.colTimeStamp.Name = "colTimeStamp";
			this.colTimeStamp.OptionsColumn.AllowEdit = false;
			this.colTimeStamp.OptionsColumn.AllowFocus = false;
			this.colTimeStamp.OptionsColumn.ReadOnly = true;
			// 
			// colReportType
			// 
			this.colReportType.Caption = "Type";
			this.colReportType.ColumnEdit = this.repositoryItemLookUpEditReportType;
			this.colReportType.FieldName = "ReportType";
			this.colReportType.Name = "colReportType";
			this.colReportType.OptionsColumn.AllowEdit = false;
			this.colReportType.OptionsColumn.AllowFocus = false;
			this.colReportType.Visible = true;
			this.colReportType.VisibleIndex = 6;
			// 
			// repositoryItemLookUpEditReportType
			// 
			this.repositoryItemLookUpEditReportType.AutoHeight = false;
			this.repositoryItemLookUpEditReportType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditReportType.DisplayMember = "Name";
			this.repositoryItemLookUpEditReportType.Name = "repositoryItemLookUpEditReportType";
			this.repositoryItemLookUpEditReportType.ValueMember = "ID";
			// 
			// gridControlReportRuns
			// 
			this.gridControlReportRuns.DataSource = this.dataViewSelectedReportRuns;
			this.gridControlReportRuns.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gridControlReportRuns.EmbeddedNavigator
			// 
			this.gridControlReportRuns.EmbeddedNavigator.Name = "";
			this.gridControlReportRuns.Location = new System.Drawing.Point(0, 0);
			this.gridControlReportRuns.MainView = this.gridViewReportRuns;
			this.gridControlReportRuns.Name = "gridControlReportRuns";
			this.gridControlReportRuns.Size = new System.Drawing.Size(624, 212);
			this.gridControlReportRuns.TabIndex = 0;
			this.gridControlReportRuns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																												 this.gridViewReportRuns});
			this.gridControlReportRuns.DoubleClick += new System.EventHandler(this.gridControlReportRuns_DoubleClick);
			// 
			// gridViewReportRuns
			// 
			this.gridViewReportRuns.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(237)), ((byte)(255)));
			this.gridViewReportRuns.Appearance.FocusedCell.Options.UseBackColor = true;
			this.gridViewReportRuns.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(237)), ((byte)(255)));
			this.gridViewReportRuns.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewReportRuns.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridViewReportRuns.Appearance.FocusedRow.Options.UseForeColor = true;
			this.gridViewReportRuns.Appearance.GroupPanel.Options.UseTextOptions = true;
			this.gridViewReportRuns.Appearance.GroupPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridViewReportRuns.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((byte)(240)), ((byte)(240)), ((byte)(240)));
			this.gridViewReportRuns.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewReportRuns.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.gridViewReportRuns.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.gridViewReportRuns.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((byte)(213)), ((byte)(237)), ((byte)(255)));
			this.gridViewReportRuns.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
			this.gridViewReportRuns.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewReportRuns.Appearance.SelectedRow.Options.UseForeColor = true;
			this.gridViewReportRuns.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridViewReportRuns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									   this.colID1,
																									   this.colReportID,
																									   this.colReport,
																									   this.colElements,
																									   this.colBlocks,
																									   this.colStartTime,
																									   this.colStopTime});
			this.gridViewReportRuns.GridControl = this.gridControlReportRuns;
			this.gridViewReportRuns.Name = "gridViewReportRuns";
			this.gridViewReportRuns.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewReportRuns.OptionsSelection.EnableAppearanceHideSelection = false;
			this.gridViewReportRuns.OptionsView.ShowGroupPanel = false;
			this.gridViewReportRuns.OptionsView.ShowIndicator = false;
			// 
			// colID1
			// 
			this.colID1.Caption = "ID";
			this.colID1.FieldName = "ID";
			this.colID1.Name = "colID1";
			this.colID1.OptionsColumn.AllowEdit = false;
			this.colID1.OptionsColumn.AllowFocus = false;
			this.colID1.OptionsColumn.ReadOnly = true;
			// 
			// colReportID
			// 
			this.colReportID.Caption = "ReportID";
			this.colReportID.FieldName = "ReportID";
			this.colReportID.Name = "colReportID";
			this.colReportID.OptionsColumn.AllowEdit = false;
			this.colReportID.OptionsColumn.AllowFocus = false;
			this.colReportID.OptionsColumn.ReadOnly = true;
			// 
			// colReport
			// 
			this.colReport.Caption = "Report";
			this.colReport.FieldName = "Report";
			this.colReport.Name = "colReport";
			this.colReport.OptionsColumn.AllowEdit = false;
			this.colReport.OptionsColumn.AllowFocus = false;
			this.colReport.OptionsColumn.ReadOnly = true;
			this.colReport.Visible = true;
			this.colReport.VisibleIndex = 0;
			// 
			// colElements
			// 
			this.colElements.Caption = "Elements";
			this.colElements.FieldName = "Elements";
			this.colElements.Name = "colElements";
			this.colElements.OptionsColumn.AllowEdit = false;
			this.colElements.OptionsColumn.AllowFocus = false;
			this.colElements.OptionsColumn.ReadOnly = true;
			this.colElements.Visible = true;
			this.colElements.VisibleIndex = 1;
			// 
			// colBlocks
			// 
			this.colBlocks.Caption = "Blocks";
			this.colBlocks.FieldName = "Blocks";
			this.colBlocks.Name = "colBlocks";
			this.colBlocks.OptionsColumn.AllowEdit = false;
			this.colBlocks.OptionsColumn.AllowFocus = false;
			this.colBlocks.OptionsColumn.ReadOnly = true;
			this.colBlocks.Visible = true;
			this.colBlocks.VisibleIndex = 2;
			// 
			// colStartTime
			// 
			this.colStartTime.Caption = "Start Time";
			this.colStartTime.DisplayFormat.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.colStartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colStartTime.FieldName = "Start Time";
			this.colStartTime.Name = "colStartTime";
			this.colStartTime.OptionsColumn.AllowEdit = false;
			this.colStartTime.OptionsColumn.AllowFocus = false;
			this.colStartTime.OptionsColumn.ReadOnly = true;
			this.colStartTime.Visible = true;
			this.colStartTime.VisibleIndex = 3;
			// 
			// colStopTime
			// 
			this.colStopTime.Caption = "Stop Time";
			this.colStopTime.DisplayFormat.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.colStopTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colStopTime.FieldName = "Stop Time";
			this.colStopTime.Name = "colStopTime";
			this.colStopTime.OptionsColumn.AllowEdit = false;
			this.colStopTime.OptionsColumn.AllowFocus = false;
			this.colStopTime.OptionsColumn.ReadOnly = true;
			this.colStopTime.Visible = true;
			this.colStopTime.VisibleIndex = 4;
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "AlriTraOS20";
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
			this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = false;
			// 
			// AutoReportView
			// 
			this.Controls.Add(this.splitContainerControlSplitter);
			this.Name = "AutoReportView";
			this.Size = new System.Drawing.Size(624, 432);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControlSplitter)).EndInit();
			this.splitContainerControlSplitter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_BottomBorder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlAutoReports)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewAutoReports)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewAutoReports)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditStartType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditReportState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditReportType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlReportRuns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewSelectedReportRuns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewReportRuns)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Write-only. True keeps reports and runs whose start type is 1 or 262146 and turns
        /// ShowAllAsDefault off. False keeps everything else and turns it on. For a column named S,
        /// true gives "(S = 1) or (S = 262146)" and false gives "(S &lt;&gt; 1) and (S &lt;&gt;
        /// 262146)".
        /// </summary>
        public bool AutoReportMode
        {
			set 
			{ 
				string columnScheduledStartType=MainDatabase.MainData.dataColumnAutoReportStartType.ColumnName;
				string columnRunStartType=MainDatabase.MainData.dataColumnAutoReportRunStartType.ColumnName;

				int condition=1;
				int condition2=262146;
				AutoReport=value;
				if(value)
				{
					dataViewAutoReports.RowFilter = "("+columnScheduledStartType+" = " +condition.ToString() + ") or (" +columnScheduledStartType+" = "+condition2.ToString()+")";
					RunsDefaultFilter = "("+columnRunStartType+" = " +condition.ToString() + ") or (" +columnRunStartType+" = "+condition2.ToString()+")";
					ShowAllAsDefault=false;
				}
				else
				{
					dataViewAutoReports.RowFilter = "("+columnScheduledStartType+" <> " +condition.ToString() + ") and (" +columnScheduledStartType+" <> "+condition2.ToString()+")";
					RunsDefaultFilter = "("+columnRunStartType+" <> " +condition.ToString() + ") and (" +columnRunStartType+" <> "+condition2.ToString()+")";
					ShowAllAsDefault=true;
				}
				// An empty handle array takes the no-selection branch, so the runs grid matches
				// the new mode straight away, before any selection event fires.
				ChangeCondition(new int[0]);
			}
        }



		/// <summary>
		/// Set only by AutoReportMode. ChangeCondition uses it alone when nothing is selected, or
		/// ANDs it with the per-report conditions.
		/// </summary>
		private string RunsDefaultFilter="";

		/// <summary>
		/// Turns the selected row handles of the report grid into the runs filter. The handles are
		/// resolved to data rows through gridViewAutoReports.
		/// </summary>
		private void ChangeCondition(int[] rows)
		{
			if(rows == null)
			{
				rows = new int[0];
			}
			// The report grid's ID values are compared against the runs view's ReportID column.
			// For selected reports with IDs 5 and 7, the final filter is "(default) and ((R =
			// 5)or(R = 7))", where R is that column name.
			switch(rows.Length)
			{
				case 0:
					if(ShowAllAsDefault)
					{
						dataViewSelectedReportRuns.RowFilter = RunsDefaultFilter;
					}
					else
					{
						dataViewSelectedReportRuns.RowFilter = MainDatabase.MainData.dataColumnAutoReportReportID.ColumnName + " = 0";
					}
					break;
				case 1:
				default:
					dataViewSelectedReportRuns.RowFilter = "("+MainDatabase.MainData.dataColumnAutoReportReportID.ColumnName + 
						" = " + 
						((System.Int64) gridViewAutoReports.GetDataRow(rows[0])[MainDatabase.MainData.dataColumnAutoReportID]).ToString() +
						")";
					// RowFilter is assigned once per extra row and once more for the final wrap.
					// Each assignment is applied to the view before the next one replaces it.
					for (int i = 1; i < rows.Length; i++)
					{
						dataViewSelectedReportRuns.RowFilter += "or("+MainDatabase.MainData.dataColumnAutoReportReportID.ColumnName + 
							" = " + 
							((System.Int64) gridViewAutoReports.GetDataRow(rows[i])[MainDatabase.MainData.dataColumnAutoReportID]).ToString() +
							")";
					}
					dataViewSelectedReportRuns.RowFilter = "("+	RunsDefaultFilter +") and ("+dataViewSelectedReportRuns.RowFilter+")";
					break;
			}
		}

		private void gridViewAutoReports_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			// Any exception thrown while building the filter is discarded. The runs grid then
			// keeps whatever RowFilter was last assigned.
			try
			{
				ChangeCondition(gridViewAutoReports.GetSelectedRows());
			}
			catch{}
		}

		private void gridViewAutoReports_Click(object sender, System.EventArgs e)
		{
		}

		private void simpleButtonSelect_Click(object sender, System.EventArgs e)
		{
			gridViewAutoReports.SelectAll();
		}

		private void simpleButtonDeselect_Click(object sender, System.EventArgs e)
		{
			// The handles are collected before unselecting, so the loop walks a fixed array rather
			// than the shrinking selection.
			int[] selectedRows = gridViewAutoReports.GetSelectedRows();
			for (int i = 0; i < selectedRows.Length; i++)
			{
				gridViewAutoReports.UnselectRow(selectedRows[i]);
			}
		}

		/// <summary>
		/// The result is checked for each selected report. A result of 1 or 2 removes the row from
		/// MainDatabase. A result of -16777213 stops processing the remaining rows. Any other
		/// result skips to the next row.
		/// </summary>
		private void simpleButtonDelete_Click(object sender, System.EventArgs e)
		{
			int[] selectedRows = gridViewAutoReports.GetSelectedRows();
			for (int i = 0; i < selectedRows.Length; i++)
			{
				Dispatcher.OperationResult operationResult = new Dispatcher.OperationResult();
				operationResult.id = (System.Int64) gridViewAutoReports.GetDataRow(selectedRows[i])[MainDatabase.MainData.dataColumnAutoReportID];
				operationResult = Dispatcher.DeleteAutoReport(operationResult);
				if (operationResult.result == 1 || operationResult.result == 2)
				{
					MainDatabase.RemoveAutoReportRow(gridViewAutoReports.GetDataRow(selectedRows[i]));
				}
				else if (operationResult.result == -16777213)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Finds the report row by ID in dataTableAutoReports and converts its ReportType through
		/// Int32 to the enum. An unknown ID yields Max, which matches no case in
		/// gridControlReportRuns_DoubleClick, so nothing opens.
		/// </summary>
		private Dispatcher.BaseInfo.ReportTypes GetType(System.Int64 id)
		{
			System.Data.DataRow [] rows=MainDatabase.MainData.dataTableAutoReports.Select(MainDatabase.MainData.dataColumnAutoReportID.ColumnName+" = "+id.ToString());
			if(rows.Length > 0)
			{
				return (Dispatcher.BaseInfo.ReportTypes) (System.Int32) rows[0][MainDatabase.MainData.dataColumnAutoReportReportType];
			}
			else
			{
				return (Dispatcher.BaseInfo.ReportTypes.Max);
			}
		}

		private void simpleButtonDuplicate_Click(object sender, System.EventArgs e)
		{
		}

		private void simpleButtonProperties_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Opens the focused run through its report's type. Report and AlertEvent pass false as the
		/// fourth argument, and the four FLT_ types pass true. Any other type does nothing.
		/// Exceptions from the casts or the call are handed to Logger.DoNothing.
		/// </summary>
		private void gridControlReportRuns_DoubleClick(object sender, System.EventArgs e)
		{
			System.Data.DataRow row=gridViewReportRuns.GetDataRow(gridViewReportRuns.FocusedRowHandle);
			if(row == null)
			{
				return;
			}
			System.Int64 id=(System.Int64) row[MainDatabase.MainData.dataColumnAutoReportReportID];
			switch(GetType(id))
			{
				case Dispatcher.BaseInfo.ReportTypes.Report:
				case Dispatcher.BaseInfo.ReportTypes.AlertEvent:
					try
					{
						Main_Begin.AddAutoReport(id,(System.Int64) row[MainDatabase.MainData.dataColumnAutoReportRunID],(string) row[MainDatabase.MainData.dataColumnAutoReportReportName],false,!AutoReport);
					}
					catch(System.Exception ex)
					{
						Logger.DoNothing(ex);
					}
					break;
				case Dispatcher.BaseInfo.ReportTypes.FLT_FromTime:
				case Dispatcher.BaseInfo.ReportTypes.FLT_FromTime_Or_Create:
				case Dispatcher.BaseInfo.ReportTypes.FLT_GetOrigin:
				case Dispatcher.BaseInfo.ReportTypes.FLT_GetOrigin_FLT:
					try
					{
						Main_Begin.AddAutoReport(id,(System.Int64) row[MainDatabase.MainData.dataColumnAutoReportRunID],(string) row[MainDatabase.MainData.dataColumnAutoReportReportName],true,!AutoReport);
					}
					catch(System.Exception ex)
					{
						Logger.DoNothing(ex);
					}
					break;
			}
		}

		/// <summary>
		/// Static, so it can be called without a view. A result of 1 or 2 refreshes all of
		/// MainDatabase. A result of -16777213 returns quietly. A result of -16777215 shows the
		/// AutoReport_RESTART_AFTER_MODIFY error message. Other results are ignored.
		/// </summary>
		public static void RunAutoReport(System.Int64 id)
		{
			Dispatcher.OperationResult operationResult = new Dispatcher.OperationResult();
			operationResult.id = id;
			operationResult = Dispatcher.StartAutoReport(operationResult);
			if (operationResult.result == 1 || operationResult.result == 2)
			{
				MainDatabase.RefreshData();
			}
			else if (operationResult.result == -16777213)
			{
				return;
			}
			else if (operationResult.result == -16777215)
			{
				Comm_Window.Message((int)ixmeniaCommunicationStrings.FirstIndex.Messages,(int)ixmeniaCommunicationStrings.MessagesIndex.AutoReport_RESTART_AFTER_MODIFY, true, Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Error);
			}
		}

		/// <summary>
		/// Starts each selected report in turn, so every successful start triggers its own full
		/// data refresh.
		/// </summary>
		public void simpleButtonRun_Click(object sender, System.EventArgs e)
		{
			int[] selected_rows=gridViewAutoReports.GetSelectedRows();
			for(int i=0;i < selected_rows.Length ; i++)
			{
				RunAutoReport((System.Int64) gridViewAutoReports.GetDataRow(selected_rows[i])[MainDatabase.MainData.dataColumnAutoReportID]);
			}
		}

		/// <summary>
		/// Opens properties for the focused report as PassiveReport when AutoReport is true and as
		/// ActiveReport otherwise. A missing focused row makes the indexer throw, and that
		/// exception is logged through the catch.
		/// </summary>
		private void gridControlAutoReports_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				System.Data.DataRow row=gridViewAutoReports.GetDataRow(gridViewAutoReports.FocusedRowHandle);
				System.Int64 id=(System.Int64) row[MainDatabase.MainData.dataColumnAutoReportID];
				Main_Begin.AddPropertiesWindow(id,AutoReport?MainDatabase.Types.CProduct_AutoReport_PassiveReport:MainDatabase.Types.CProduct_AutoReport_ActiveReport);
			}
			catch(System.Exception ex)
			{
				Logger.DoNothing(ex);
			}
		}
	}
}
