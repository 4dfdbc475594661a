/*
 * Shows monitored events in a DevExpress grid bound to a MonitorDataView and lets the user start
 * FLT requests from the focused row. Init registers the page and its grid with MonitorCollector,
 * sets the main form's Start/Stop buttons and may start collecting. When the focused row changes,
 * the grid's context menu switches between a copy menu and a read menu; the copy menu's captions
 * are set to the row's paths. Menu handlers go through FLTFromFocused_Old or FLTFromFocused_New to
 * Communicate, which builds a message with ReportGrid and passes it to Main_Begin.AddReport. A
 * static field holds the most recently constructed page, and the static FilterRepeated property
 * reads and writes through it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using BrivaNo.Communication.Authentication;
using BrivaNo.Communication.Localization;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Export;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Functions.Report;
using BrivaNo.Communication.ServerCommunication;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace BrivaNo.Communication.Functions.Monitor
{
    /// <summary>
    /// Monitor event handling page.
    /// </summary>
    public class MonitorPage : LoadXtraUserControl
    {
        /// <summary>
        /// This is the default instance, may be changed later.
        /// </summary>
        private static MonitorPage monitorPage;
        /// <summary>
        /// Used by ContextMenu.
        /// </summary>
        public enum FLTType
        {
            /// <summary>
            /// CreateFLT casts these values to int for ContextMenuBuilder.CreateFLT, so their order
            /// matters: Standard 0, Create 1, SeekOrigin 2, SeekOriginAll 3, CraeteAll 4 and Num 5.
            /// </summary>
            Standard=0,
            Create,
            SeekOrigin,
            SeekOriginAll,
            CraeteAll,
            Num
        }
        /// <summary>
        /// The grid's data source, assigned in InitializeComponent; its Count is taken as the row
        /// count when scrolling to the last row.
        /// </summary>
        private MonitorDataView dataView;
        #region Design variable and methods
        private LoadGridControl gridControl;
        private LoadDataGrid gridView;
        private GridColumn colEvent;
        private GridColumn colTime;
        private GridColumn colClient;
        private GridColumn colUser;
        private GridColumn colFromProcess;
        private GridColumn colFromProcessID;
        private GridColumn colToProcess;
        private GridColumn colToProcessID;
        private GridColumn colOldEntry;
        private GridColumn colNewEntry;
        private GridColumn colDescription;
        private GridColumn colResult;
        private ResultLookUpEdit repositoryItemLookUpEditResult;
        private EventLookUpEdit repositoryItemLookUpEditEvent;
        private LocalizableBarManager barManagerMonitor;
        private System.ComponentModel.IContainer components = null;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private LocalizableBar bar_customRead;
        private LocalizableBarButtonItem barButtonItemReadFromThis;
        private LocalizableBarButtonItem barButtonItemReadFromCreation;
        private LocalizableBarButtonItem barButtonItemReadOrigin;
        private LocalizableBarButtonItem barButtonItemReadOriginAndGenerate;
        private LocalizableBarButtonItem barButtonItemReadCycles;
        private GridColumn colProcessSum;
        private DevExpress.XtraBars.Bar barCustom_Copy;
        private LocalizableBarSubItem barSubItemCopyFromThis;
        private LocalizableBarSubItem barSubItemCopyFromCreation;
        private LocalizableBarButtonItem barButtonItemCopyOrigin;
        private LocalizableBarButtonItem barButtonItemOriginAndGenerate;
        private LocalizableBarSubItem barSubItem1;
        private BarButtonItem barButtonItemFromThisOld;
        private BarButtonItem barButtonItemFromThisNew;
        private BarButtonItem barButtonItemCreationOld;
        private BarButtonItem barButtonItemCreationNew;
        private BarButtonItem barButtonItemLifeOld;
        private BarButtonItem barButtonItemLifeNew;
        private DevExpress.XtraBars.PopupMenu popupMenuMonitorRead;
        private DevExpress.XtraBars.PopupMenu popupMenuMonitorCopy;
        private LocalizableBarCheckItem barCheckItemFilter;
        /// <summary>
        /// Must run on the control's thread; passes the registry's maximum monitor depth to the
        /// collector's table.
        /// </summary>
        private void SetTableDepth_Invoke()
        {
            MonitorCollector.SetDataTableDepth(RegistryHandler.MonitorMaxDepth);
        }
        /// <summary>
        /// Sets the depth of the monitor table on the thread of the control.
        /// </summary>
        public void SetTableDepth_Safe()
        {
            // Off the UI thread, Invoke blocks until the UI thread has run the update, and the
            // return keeps it from being applied a second time here.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(SetTableDepth_Invoke));
                return;
            }
            SetTableDepth_Invoke();
        }
        public bool IsGrouped()
        {
            // True when at least one column is grouped, in which case the grid also contains group
            // rows with negative handles.
            return gridView.GroupCount > 0;
        }
        public void Init()
        {
            try
            {
                // The page and the grid control are registered before collection may start, so the
                // collector has somewhere to deliver rows and a control to invoke on.
                MonitorCollector.AddMonitorPage(this);
                MonitorCollector.SetMyIvoker(gridControl);
                //Start collecting.
                if (RegistryHandler.RunMonitor)
                {
                    // This inner try means a failure while setting the main form's buttons does
                    // not prevent the permission check and StartCollecting below.
                    try
                    {
                        // While monitoring runs, Stop follows the authentication check and Start
                        // stays disabled.
                        Main_Begin.main.barButtonItem_MBPM_Stop.Enabled = Authentication.Authentication.Enabled(16712705);
                        Main_Begin.main.barButtonItem_MBPM_Start.Enabled = false;
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoNothing(ex);
                    }
                    if (Authentication.Authentication.Enabled(16712705))
                    {
                        // Collection starts only when RunMonitor is set and the same
                        // authentication check passes.
                        MonitorCollector.StartCollecting();
                    }
                }
                else
                {
                    try
                    {
                        // When monitoring is off, the reverse applies: Stop is disabled and Start
                        // follows the check.
                        Main_Begin.main.barButtonItem_MBPM_Stop.Enabled = false;
                        Main_Begin.main.barButtonItem_MBPM_Start.Enabled = Authentication.Authentication.Enabled(16712705);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoNothing(ex);
                    }
                }
                // This goes through the static property, so it checks the filter item of the page
                // stored in monitorPage, which is the most recently constructed page.
                FilterRepeated = true;
            }
            catch (System.Exception ex)
            {
                // Any other exception is handed to Logger.DoNothing, and the remaining steps of
                // Init are skipped.
                Logger.DoNothing(ex);
            }
        }
        #endregion
        public MonitorPage()
        {
            // The static default instance is replaced each time a page is built, before its
            // components exist.
            monitorPage = this;
            InitializeComponent();
            // The All Life Cycle read item is kept hidden, so the Cycle trace stays out of the
            // read menu.
            barButtonItemReadCycles.Visibility = BarItemVisibility.Never;
        }
        /// <summary>
        /// Target of the lastrowvisiblemaker delegate. It scrolls the row at index into view and
        /// repaints. Exceptions are logged with DoLog, not swallowed.
        /// </summary>
        private static void visibleMaker(GridView view, int index)
        {
            try
            {
                if (view != null)
                {
                    view.MakeRowVisible(index, true);
                    //resolve the grid bug ->force grid painting
                    view.Invalidate();
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(ex);
            }
        }
        public void MakeLastVisible_NoInvoke()
        {
            // Call only on the UI thread. The last index is Count - 1, so 10 rows give index 9 and
            // an empty view gives -1.
            gridView.MakeRowVisible(this.dataView.Count - 1, true);
            gridView.Invalidate();
        }
        public static void MakeRowVisible_Safe(DevExpress.XtraGrid.Views.Grid.GridView view, int index)
        {
            // view must be non-null, because its GridControl is read before the null check in
            // visibleMaker.
            if (view.GridControl.InvokeRequired)
            {
                // BeginInvoke queues the work and returns at once, so the row may not yet be
                // visible when this method returns.
                view.GridControl.BeginInvoke(new lastrowvisiblemaker(visibleMaker), new object[2] { view, index });
                return;
            }
            visibleMaker(view, index);
        }
        public void MakeLastVisible()
        {
            try
            {
                // Can be called from any thread; exceptions go to Logger.DoNothing.
                MakeRowVisible_Safe(this.gridView, this.dataView.Count - 1);
            }
            catch (System.Exception ex)
            {
                Logger.DoNothing(ex);
            }
        }
        public static bool FilterRepeated
        {
            get
            {
                // Before any page exists, the getter reports true and the setter does nothing.
                if (monitorPage == null)
                {
                    return true;
                }
                return monitorPage.barCheckItemFilter.Checked;
            }
            set
            {
                if (monitorPage != null)
                {
                    monitorPage.barCheckItemFilter.Checked = value;
                }
            }
        }
        public void showDetailProcess()
        {
            // Replaces the summary Process column with the four detail columns.
            colProcessSum.Visible = false;
            colFromProcess.Visible = colFromProcessID.Visible = colToProcess.Visible = colToProcessID.Visible = true;
            // Each column is placed after the one before it, starting after User. For example,
            // with User at 5 the four columns get 6, 7, 8 and 9.
            colFromProcess.VisibleIndex = colUser.VisibleIndex + 1;
            colFromProcessID.VisibleIndex = colFromProcess.VisibleIndex + 1;
            colToProcess.VisibleIndex = colFromProcessID.VisibleIndex + 1;
            colToProcessID.VisibleIndex = colToProcess.VisibleIndex + 1;
        }
        public void hideDetailProcess()
        {
            // Undoes showDetailProcess. Process goes back right after User, for example to 6 when
            // User is at 5.
            colFromProcess.Visible = colFromProcessID.Visible = colToProcess.Visible = colToProcessID.Visible = false;
            colProcessSum.Visible = true;
            colProcessSum.VisibleIndex = colUser.VisibleIndex + 1;
        }
        public void showDetailDesc()
        {
            colDescription.Visible = true;
            // Description takes Result's index and pushes Result one place right; with Result at
            // 7, Description becomes 7 and Result 8.
            colDescription.VisibleIndex = colResult.VisibleIndex;
        }
        public void hideDetailDesc()
        {
            colDescription.Visible = false;
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer setup. Rows are coloured by their Result value: 2 red, 16 grey, 8 orange. Both
        /// custom bars are hidden, so users reach the items through the two popup menus, which
        /// share items. The copy menu's Seek Origin items are wired to the read handlers. The
        /// filter check item has no click handler; its state is read through FilterRepeated.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.colResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditResult = new BrivaNo.Communication.DataBase.ResultLookUpEdit();
            this.dataView = new BrivaNo.Communication.Functions.Monitor.MonitorDataView();
            this.gridControl = new BrivaNo.Communication.PositionLoader.LoadGridControl();
            this.gridView = new BrivaNo.Communication.PositionLoader.LoadDataGrid();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEvent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditEvent = new BrivaNo.Communication.DataBase.EventLookUpEdit();
            this.colClient = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOldEntry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewEntry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProcessSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFromProcess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFromProcessID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colToProcess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colToProcessID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManagerMonitor = new BrivaNo.Communication.Localization.LocalizableBarManager();
            this.bar_customRead = new BrivaNo.Communication.Localization.LocalizableBar();
            this.barButtonItemReadFromThis = new BrivaNo.Communication.Localization.LocalizableBarButtonItem();
            this.barButtonItemReadFromCreation = new BrivaNo.Communication.Localization.LocalizableBarButtonItem();
            this.barButtonItemReadOrigin = new BrivaNo.Communication.Localization.LocalizableBarButtonItem();
            this.barButtonItemReadOriginAndGenerate = new BrivaNo.Communication.Localization.LocalizableBarButtonItem();
            this.barButtonItemReadCycles = new BrivaNo.Communication.Localization.LocalizableBarButtonItem();
            this.barCheckItemFilter = new BrivaNo.Communication.Localization.LocalizableBarCheckItem();
            this.barCustom_Copy = new DevExpress.XtraBars.Bar();
            this.barSubItemCopyFromThis = new BrivaNo.Communication.Localization.LocalizableBarSubItem();
            this.barButtonItemFromThisOld = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFromThisNew = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemCopyFromCreation = new BrivaNo.Communication.Localization.LocalizableBarSubItem();
            this.barButtonItemCreationOld = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCreationNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopyOrigin = new BrivaNo.Communication.Localization.LocalizableBarButtonItem();
            this.barButtonItemOriginAndGenerate = new BrivaNo.Communication.Localization.LocalizableBarButtonItem();
            this.barSubItem1 = new BrivaNo.Communication.Localization.LocalizableBarSubItem();
            this.barButtonItemLifeOld = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLifeNew = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuMonitorRead = new DevExpress.XtraBars.PopupMenu();
            this.popupMenuMonitorCopy = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMonitorRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMonitorCopy)).BeginInit();
            this.SuspendLayout();
            // 
            // colResult
            // 
            this.colResult.Caption = "Result";
            this.colResult.ColumnEdit = this.repositoryItemLookUpEditResult;
            this.colResult.FieldName = "Result";
            this.colResult.Name = "colResult";
            this.colResult.OptionsColumn.AllowEdit = false;
            this.colResult.OptionsColumn.AllowFocus = false;
            this.colResult.Visible = true;
            this.colResult.VisibleIndex = 7;
            this.colResult.Width = 56;
            // 
            // repositoryItemLookUpEditResult
            // 
            this.repositoryItemLookUpEditResult.AutoHeight = false;
            this.repositoryItemLookUpEditResult.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemLookUpEditResult.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditResult.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 87, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEditResult.DisplayMember = "Name";
            this.repositoryItemLookUpEditResult.DropDownRows = 11;
            this.repositoryItemLookUpEditResult.Name = "repositoryItemLookUpEditResult";
            this.repositoryItemLookUpEditResult.PopupWidth = 100;
            this.repositoryItemLookUpEditResult.ShowFooter = false;
            this.repositoryItemLookUpEditResult.ShowHeader = false;
            this.repositoryItemLookUpEditResult.ValueMember = "ID";
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.dataView;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.EmbeddedNavigator.Name = "";
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.MenuManager = this.barManagerMonitor;
            this.gridControl.Name = "gridControl";
            this.gridControl.popupMenuItemMenu = null;
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEditResult,
            this.repositoryItemLookUpEditEvent});
            this.gridControl.Size = new System.Drawing.Size(704, 240);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.GroupPanel.Options.UseTextOptions = true;
            this.gridView.Appearance.GroupPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTime,
            this.colEvent,
            this.colClient,
            this.colOldEntry,
            this.colNewEntry,
            this.colUser,
            this.colProcessSum,
            this.colFromProcess,
            this.colFromProcessID,
            this.colToProcess,
            this.colToProcessID,
            this.colDescription,
            this.colResult});
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.Red;
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.White;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colResult;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = 2;
            styleFormatCondition2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            styleFormatCondition2.Appearance.ForeColor = System.Drawing.Color.Black;
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colResult;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = 16;
            styleFormatCondition3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            styleFormatCondition3.Appearance.ForeColor = System.Drawing.Color.White;
            styleFormatCondition3.Appearance.Options.UseBackColor = true;
            styleFormatCondition3.Appearance.Options.UseForeColor = true;
            styleFormatCondition3.ApplyToRow = true;
            styleFormatCondition3.Column = this.colResult;
            styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition3.Value1 = 8;
            this.gridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2,
            styleFormatCondition3});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDown);
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.DisplayFormat.FormatString = "yyy.MM.dd. HH:mm:ss";
            this.colTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colTime.FieldName = "Time";
            this.colTime.Name = "colTime";
            this.colTime.OptionsColumn.AllowEdit = false;
            this.colTime.OptionsColumn.AllowFocus = false;
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 0;
            this.colTime.Width = 102;
            // 
            // colEvent
            // 
            this.colEvent.Caption = "Event";
            this.colEvent.ColumnEdit = this.repositoryItemLookUpEditEvent;
            this.colEvent.FieldName = "Event";
            this.colEvent.Name = "colEvent";
            this.colEvent.OptionsColumn.AllowEdit = false;
            this.colEvent.OptionsColumn.AllowFocus = false;
            this.colEvent.Visible = true;
            this.colEvent.VisibleIndex = 1;
            this.colEvent.Width = 54;
            // 
            // repositoryItemLookUpEditEvent
            // 
            this.repositoryItemLookUpEditEvent.AutoHeight = false;
            this.repositoryItemLookUpEditEvent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemLookUpEditEvent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditEvent.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 89, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpEditEvent.DisplayMember = "Name";
            this.repositoryItemLookUpEditEvent.DropDownRows = 19;
            this.repositoryItemLookUpEditEvent.Name = "repositoryItemLookUpEditEvent";
            this.repositoryItemLookUpEditEvent.PopupWidth = 100;
            this.repositoryItemLookUpEditEvent.ShowFooter = false;
            this.repositoryItemLookUpEditEvent.ShowHeader = false;
            this.repositoryItemLookUpEditEvent.ValueMember = "ID";
            // 
            // colClient
            // 
            this.colClient.Caption = "Agent";
            this.colClient.FieldName = "Client";
            this.colClient.Name = "colClient";
            this.colClient.OptionsColumn.AllowEdit = false;
            this.colClient.OptionsColumn.AllowFocus = false;
            this.colClient.Visible = true;
            this.colClient.VisibleIndex = 2;
            this.colClient.Width = 49;
            // 
            // colOldEntry
            // 
            this.colOldEntry.Caption = "Source";
            this.colOldEntry.FieldName = "Old Entry";
            this.colOldEntry.Name = "colOldEntry";
            this.colOldEntry.OptionsColumn.AllowEdit = false;
            this.colOldEntry.OptionsColumn.AllowFocus = false;
            this.colOldEntry.Visible = true;
            this.colOldEntry.VisibleIndex = 3;
            this.colOldEntry.Width = 49;
            // 
            // colNewEntry
            // 
            this.colNewEntry.Caption = "Target";
            this.colNewEntry.FieldName = "New Entry";
            this.colNewEntry.Name = "colNewEntry";
            this.colNewEntry.OptionsColumn.AllowEdit = false;
            this.colNewEntry.OptionsColumn.AllowFocus = false;
            this.colNewEntry.Visible = true;
            this.colNewEntry.VisibleIndex = 4;
            this.colNewEntry.Width = 49;
            // 
            // colUser
            // 
            this.colUser.Caption = "User";
            this.colUser.FieldName = "User";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowEdit = false;
            this.colUser.OptionsColumn.AllowFocus = false;
            this.colUser.Visible = true;
            this.colUser.VisibleIndex = 5;
            this.colUser.Width = 49;
            // 
            // colProcessSum
            // 
            this.colProcessSum.Caption = "Process";
            this.colProcessSum.FieldName = "Process Sum";
            this.colProcessSum.Name = "colProcessSum";
            this.colProcessSum.OptionsColumn.AllowEdit = false;
            this.colProcessSum.OptionsColumn.AllowFocus = false;
            this.colProcessSum.Visible = true;
            this.colProcessSum.VisibleIndex = 6;
            // 
            // colFromProcess
            // 
            this.colFromProcess.Caption = "From Process";
            this.colFromProcess.FieldName = "From Process";
            this.colFromProcess.Name = "colFromProcess";
            this.colFromProcess.OptionsColumn.AllowEdit = false;
            this.colFromProcess.OptionsColumn.AllowFocus = false;
            this.colFromProcess.Width = 49;
            // 
            // colFromProcessID
            // 
            this.colFromProcessID.Caption = "From Process ID";
            this.colFromProcessID.FieldName = "From Process ID";
            this.colFromProcessID.Name = "colFromProcessID";
            this.colFromProcessID.OptionsColumn.AllowEdit = false;
            this.colFromProcessID.OptionsColumn.AllowFocus = false;
            this.colFromProcessID.Width = 49;
            // 
            // colToProcess
            // 
            this.colToProcess.Caption = "To Process";
            this.colToProcess.FieldName = "To Process";
            this.colToProcess.Name = "colToProcess";
            this.colToProcess.OptionsColumn.AllowEdit = false;
            this.colToProcess.OptionsColumn.AllowFocus = false;
            this.colToProcess.Width = 49;
            // 
            // colToProcessID
            // 
            this.colToProcessID.Caption = "To Process ID";
            this.colToProcessID.FieldName = "To Process ID";
            this.colToProcessID.Name = "colToProcessID";
            this.colToProcessID.OptionsColumn.AllowEdit = false;
            this.colToProcessID.OptionsColumn.AllowFocus = false;
            this.colToProcessID.Width = 49;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description Sum";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowFocus = false;
            this.colDescription.Width = 49;
            // 
            // barManagerMonitor
            // 
            this.barManagerMonitor.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar_customRead,
            this.barCustom_Copy});
            this.barManagerMonitor.DockControls.Add(this.barDockControlTop);
            this.barManagerMonitor.DockControls.Add(this.barDockControlBottom);
            this.barManagerMonitor.DockControls.Add(this.barDockControlLeft);
            this.barManagerMonitor.DockControls.Add(this.barDockControlRight);
            this.barManagerMonitor.Form = this;
            this.barManagerMonitor.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemReadFromThis,
            this.barButtonItemReadFromCreation,
            this.barButtonItemReadOrigin,
            this.barButtonItemReadOriginAndGenerate,
            this.barButtonItemReadCycles,
            this.barSubItemCopyFromThis,
            this.barSubItemCopyFromCreation,
            this.barButtonItemCopyOrigin,
            this.barButtonItemOriginAndGenerate,
            this.barSubItem1,
            this.barButtonItemFromThisOld,
            this.barButtonItemFromThisNew,
            this.barButtonItemCreationOld,
            this.barButtonItemCreationNew,
            this.barButtonItemLifeOld,
            this.barButtonItemLifeNew,
            this.barCheckItemFilter});
            this.barManagerMonitor.MaxItemId = 18;
            // 
            // bar_customRead
            // 
            this.bar_customRead.BarName = "Custom 1";
            this.bar_customRead.DockCol = 0;
            this.bar_customRead.DockRow = 0;
            this.bar_customRead.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar_customRead.Enabled = true;
            this.bar_customRead.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadFromThis),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadFromCreation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadOrigin),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadOriginAndGenerate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadCycles),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemFilter, true)});
            this.bar_customRead.Text = "Custom 1";
            this.bar_customRead.Visible = false;
            // 
            // barButtonItemReadFromThis
            // 
            this.barButtonItemReadFromThis.Caption = "FLT from this item";
            this.barButtonItemReadFromThis.DefaultString = "FLT from this item";
            this.barButtonItemReadFromThis.Id = 0;
            this.barButtonItemReadFromThis.Name = "barButtonItemReadFromThis";
            this.barButtonItemReadFromThis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReadFromThis_ItemClick);
            // 
            // barButtonItemReadFromCreation
            // 
            this.barButtonItemReadFromCreation.Caption = "FLT from Creation";
            this.barButtonItemReadFromCreation.DefaultString = "FLT from Creation";
            this.barButtonItemReadFromCreation.Id = 1;
            this.barButtonItemReadFromCreation.Name = "barButtonItemReadFromCreation";
            this.barButtonItemReadFromCreation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReadFromCreation_ItemClick);
            // 
            // barButtonItemReadOrigin
            // 
            this.barButtonItemReadOrigin.Caption = "Seek Origin";
            this.barButtonItemReadOrigin.DefaultString = "Seek Origin";
            this.barButtonItemReadOrigin.Id = 2;
            this.barButtonItemReadOrigin.Name = "barButtonItemReadOrigin";
            this.barButtonItemReadOrigin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReadOrigin_ItemClick);
            // 
            // barButtonItemReadOriginAndGenerate
            // 
            this.barButtonItemReadOriginAndGenerate.Caption = "Seek Origin and Generate FLT";
            this.barButtonItemReadOriginAndGenerate.DefaultString = "Seek Origin and Generate FLT";
            this.barButtonItemReadOriginAndGenerate.Id = 3;
            this.barButtonItemReadOriginAndGenerate.Name = "barButtonItemReadOriginAndGenerate";
            this.barButtonItemReadOriginAndGenerate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReadOriginAndGenerate_ItemClick);
            // 
            // barButtonItemReadCycles
            // 
            this.barButtonItemReadCycles.Caption = "All Life Cycle";
            this.barButtonItemReadCycles.DefaultString = "All Life Cycle";
            this.barButtonItemReadCycles.Id = 4;
            this.barButtonItemReadCycles.Name = "barButtonItemReadCycles";
            this.barButtonItemReadCycles.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemReadCycles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReadCycles_ItemClick);
            // 
            // barCheckItemFilter
            // 
            this.barCheckItemFilter.Caption = "Filter out repeated items";
            this.barCheckItemFilter.Id = 17;
            this.barCheckItemFilter.Name = "barCheckItemFilter";
            // 
            // barCustom_Copy
            // 
            this.barCustom_Copy.BarName = "Custom 2";
            this.barCustom_Copy.DockCol = 0;
            this.barCustom_Copy.DockRow = 1;
            this.barCustom_Copy.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barCustom_Copy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemCopyFromThis),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemCopyFromCreation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyOrigin),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOriginAndGenerate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1)});
            this.barCustom_Copy.Text = "Custom 2";
            this.barCustom_Copy.Visible = false;
            // 
            // barSubItemCopyFromThis
            // 
            this.barSubItemCopyFromThis.Caption = "FLT from this item";
            this.barSubItemCopyFromThis.Id = 5;
            this.barSubItemCopyFromThis.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFromThisOld),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFromThisNew)});
            this.barSubItemCopyFromThis.Name = "barSubItemCopyFromThis";
            // 
            // barButtonItemFromThisOld
            // 
            this.barButtonItemFromThisOld.Caption = "Old Entry";
            this.barButtonItemFromThisOld.Id = 10;
            this.barButtonItemFromThisOld.Name = "barButtonItemFromThisOld";
            this.barButtonItemFromThisOld.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFromThisOld_ItemClick);
            // 
            // barButtonItemFromThisNew
            // 
            this.barButtonItemFromThisNew.Caption = "New Entry";
            this.barButtonItemFromThisNew.Id = 11;
            this.barButtonItemFromThisNew.Name = "barButtonItemFromThisNew";
            this.barButtonItemFromThisNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFromThisNew_ItemClick);
            // 
            // barSubItemCopyFromCreation
            // 
            this.barSubItemCopyFromCreation.Caption = "FLT from Creation";
            this.barSubItemCopyFromCreation.Id = 6;
            this.barSubItemCopyFromCreation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreationOld),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreationNew)});
            this.barSubItemCopyFromCreation.Name = "barSubItemCopyFromCreation";
            // 
            // barButtonItemCreationOld
            // 
            this.barButtonItemCreationOld.Caption = "Old Entry";
            this.barButtonItemCreationOld.Id = 12;
            this.barButtonItemCreationOld.Name = "barButtonItemCreationOld";
            this.barButtonItemCreationOld.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreationOld_ItemClick);
            // 
            // barButtonItemCreationNew
            // 
            this.barButtonItemCreationNew.Caption = "New Entry";
            this.barButtonItemCreationNew.Id = 13;
            this.barButtonItemCreationNew.Name = "barButtonItemCreationNew";
            this.barButtonItemCreationNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreationNew_ItemClick);
            // 
            // barButtonItemCopyOrigin
            // 
            this.barButtonItemCopyOrigin.Caption = "Seek Origin";
            this.barButtonItemCopyOrigin.DefaultString = "Seek Origin";
            this.barButtonItemCopyOrigin.Id = 7;
            this.barButtonItemCopyOrigin.Name = "barButtonItemCopyOrigin";
            this.barButtonItemCopyOrigin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReadOrigin_ItemClick);
            // 
            // barButtonItemOriginAndGenerate
            // 
            this.barButtonItemOriginAndGenerate.Caption = "Seek Origin and Generate FLT";
            this.barButtonItemOriginAndGenerate.DefaultString = "Seek Origin and Generate FLT";
            this.barButtonItemOriginAndGenerate.Id = 8;
            this.barButtonItemOriginAndGenerate.Name = "barButtonItemOriginAndGenerate";
            this.barButtonItemOriginAndGenerate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReadOriginAndGenerate_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "All Life Cycle";
            this.barSubItem1.Id = 9;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLifeOld),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLifeNew)});
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItemLifeOld
            // 
            this.barButtonItemLifeOld.Caption = "Old Entry";
            this.barButtonItemLifeOld.Id = 14;
            this.barButtonItemLifeOld.Name = "barButtonItemLifeOld";
            this.barButtonItemLifeOld.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLifeOld_ItemClick);
            // 
            // barButtonItemLifeNew
            // 
            this.barButtonItemLifeNew.Caption = "New Entry";
            this.barButtonItemLifeNew.Id = 15;
            this.barButtonItemLifeNew.Name = "barButtonItemLifeNew";
            this.barButtonItemLifeNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLifeNew_ItemClick);
            // 
            // popupMenuMonitorRead
            // 
            this.popupMenuMonitorRead.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadFromThis),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadFromCreation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadOrigin),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadOriginAndGenerate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadCycles),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemFilter, true)});
            this.popupMenuMonitorRead.Manager = this.barManagerMonitor;
            this.popupMenuMonitorRead.Name = "popupMenuMonitorRead";
            // 
            // popupMenuMonitorCopy
            // 
            this.popupMenuMonitorCopy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemCopyFromThis),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemCopyFromCreation),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyOrigin),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOriginAndGenerate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemFilter, true)});
            this.popupMenuMonitorCopy.Manager = this.barManagerMonitor;
            this.popupMenuMonitorCopy.Name = "popupMenuMonitorCopy";
            // 
            // MonitorPage
            // 
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MonitorPage";
            this.Size = new System.Drawing.Size(704, 240);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMonitorRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMonitorCopy)).EndInit();
            this.ResumeLayout(false);
        }
        private void gridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        public void CreateFLT(FLTType type)
        {
            // Negative handles (no focus or a group row) are ignored.
            if (gridView.FocusedRowHandle >= 0)
            {
                System.Data.DataRow row = gridView.GetDataRow(gridView.FocusedRowHandle);
                // The casts expect DateTime, string and long values; a DBNull cell throws
                // InvalidCastException.
                System.DateTime time = (System.DateTime)row[MonitorCollector.Collector.dataColumnTime];
                string path = (string)row[MonitorCollector.Collector.dataColumnNewEntry];
                long agentID = (long)row[MonitorCollector.Collector.dataColumnClientID];
                //I use the Context Menu Builder to create the FLT.
                ContextMenuBuilder.CreateFLT((int)type, time, agentID, path);
            }
        }
        /// <summary>
        /// Check all the copy operation types.
        /// </summary>
        private bool IsCopyType(System.Data.DataRow row)
        {
            // Delegates to ReportGrid with the collector's event column.
            return ReportGrid.IsCopyType(row, MonitorCollector.Collector.dataColumnEvent);
        }
        /// <summary>
        /// If this row is a copy type, set different captions and popup menu.
        /// </summary>
        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The whole handler holds the lock on the collector table's row collection, so the row
            // and its paths are read under the same lock as any other code that takes that
            // SyncRoot.
            lock (MonitorCollector.Collector.dataTable.Rows.SyncRoot)
            {
                // Group rows and the no-focus state leave the current menu and buttons unchanged.
                if (e.FocusedRowHandle < 0)
                {
                    return;
                }
                System.Data.DataRow row = gridView.GetDataRow(e.FocusedRowHandle);

                if (row == null)
                {
                    return;
                }
                // Copy events carry two paths, so the copy menu shows both as captions and lets
                // the user pick which one to trace; other events get the read menu, which traces
                // the new entry, where such an event has its path (as the FLT bar and tree read it).
                if (this.IsCopyType(row))
                {
                    //set the popup items
                    string oldPath = (string)row[MonitorCollector.Collector.dataColumnOldEntry];
                    string newPath = (string)row[MonitorCollector.Collector.dataColumnNewEntry];
                    // The three Old items and the three New items all take the row's paths as
                    // captions, so each copy submenu shows the actual paths.
                    this.barButtonItemCreationOld.Caption = this.barButtonItemLifeOld.Caption = this.barButtonItemFromThisOld.Caption = oldPath;
                    this.barButtonItemCreationNew.Caption = this.barButtonItemLifeNew.Caption = this.barButtonItemFromThisNew.Caption = newPath;
                    this.barManagerMonitor.SetPopupContextMenu(gridControl, popupMenuMonitorCopy);
                }
                else
                {
                    this.barManagerMonitor.SetPopupContextMenu(gridControl, popupMenuMonitorRead);
                }
                // Once a data row is focused, these main-form FLT buttons are enabled; nothing in
                // this handler disables them again.
                Main_Begin.main.barButtonItem_MBPF_OriginFLT_New.Enabled = true;
                Main_Begin.main.barButtonItem_MB_FLT_Special_SeekOriAll.Enabled = true;
                Main_Begin.main.barButtonItem_MB_FLT_CreateAll.Enabled = true;
            }
        }
        /// <summary>
        /// Builds the message from the row's time, client ID and the value in the given path
        /// column, so the caller chooses the old or new path.
        /// </summary>
        private void Communicate(ReportGrid.FLT_TYPES type, System.Data.DataRow row, System.Data.DataColumn path)
        {
            //Play the role just like a report and  the ReportGrid is the MessageBuilder.
            CMessage message = ReportGrid.builtMessage(type, (System.DateTime)row[MonitorCollector.Collector.dataColumnTime], (long)row[MonitorCollector.Collector.dataColumnClientID], (string)row[path]);
            // The same path string goes to AddReport, along with the fixed arguments true, 0 and
            // null.
            Main_Begin.AddReport(message, (string)row[path],true, 0, null);
        }
        /// <summary>
        /// ungroup and unfilter
        /// </summary>
        public void resetColumn()
        {
            // Only the eight default columns are ungrouped, unfiltered and unsorted; the four
            // process detail columns and Description are not.
            this.colTime.UnGroup();
            this.colEvent.UnGroup();
            this.colClient.UnGroup();
            this.colOldEntry.UnGroup();
            this.colNewEntry.UnGroup();
            this.colUser.UnGroup();
            this.colProcessSum.UnGroup();
            this.colResult.UnGroup();

            this.colTime.ClearFilter();
            this.colEvent.ClearFilter();
            this.colClient.ClearFilter();
            this.colOldEntry.ClearFilter();
            this.colNewEntry.ClearFilter();
            this.colUser.ClearFilter();
            this.colProcessSum.ClearFilter();
            this.colResult.ClearFilter();

            this.colTime.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            this.colEvent.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            this.colClient.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            this.colOldEntry.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            this.colNewEntry.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            this.colUser.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            this.colProcessSum.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            this.colResult.SortOrder = DevExpress.Data.ColumnSortOrder.None;

            // All thirteen columns are hidden first and the eight default ones shown again, so
            // detail columns shown by showDetailProcess or showDetailDesc end up hidden.
            this.colClient.Visible = this.colDescription.Visible = this.colEvent.Visible = this.colFromProcess.Visible = this.colFromProcessID.Visible = this.colNewEntry.Visible = this.colOldEntry.Visible = this.colProcessSum.Visible = this.colResult.Visible = this.colTime.Visible = this.colToProcess.Visible = this.colToProcessID.Visible = this.colUser.Visible = false;
            this.colTime.Visible = this.colEvent.Visible = this.colClient.Visible = this.colOldEntry.Visible = this.colNewEntry.Visible = this.colUser.Visible = this.colProcessSum.Visible = this.colResult.Visible = true;

            // Restores the designer's order 0 to 7, from Time to Result.
            this.colTime.VisibleIndex = 0;
            this.colEvent.VisibleIndex = 1;
            this.colClient.VisibleIndex = 2;
            this.colOldEntry.VisibleIndex = 3;
            this.colNewEntry.VisibleIndex = 4;
            this.colUser.VisibleIndex = 5;
            this.colProcessSum.VisibleIndex = 6;
            this.colResult.VisibleIndex = 7;
        }
        private void FLTFromFocused_Old(ReportGrid.FLT_TYPES type)
        {
            // GetDataRow yields null when no data row is focused, and then nothing is sent.
            System.Data.DataRow row = this.gridView.GetDataRow(this.gridView.FocusedRowHandle);
            if (row == null)
            {
                return;
            }
            //send from old entry
            this.Communicate(type, row, MonitorCollector.Collector.dataColumnOldEntry);
        }
        private void FLTFromFocused_New(ReportGrid.FLT_TYPES type)
        {
            // Same as FLTFromFocused_Old, but it traces the new-entry path.
            System.Data.DataRow row = this.gridView.GetDataRow(this.gridView.FocusedRowHandle);
            if (row == null)
            {
                return;
            }
            //send from new entry
            this.Communicate(type, row, MonitorCollector.Collector.dataColumnNewEntry);
        }
        //read
        private void barButtonItemReadFromThis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The read menu is for non-copy events, so it always traces the new entry; the copy
            // menu lets the user choose old or new.
            this.barButtonItemFromThisNew_ItemClick(sender, e);
        }
        private void barButtonItemReadFromCreation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The read menu's Creation item uses the new-entry handler, like its other items.
            this.barButtonItemCreationNew_ItemClick(sender, e);
        }
        private void barButtonItemReadOrigin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The copy menu's Seek Origin items use these same handlers, so origin searches always
            // start from the new entry, as the FLT bar's do.
            this.FLTFromFocused_New(ReportGrid.FLT_TYPES.Origin);
        }
        private void barButtonItemReadOriginAndGenerate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.FLTFromFocused_New(ReportGrid.FLT_TYPES.OriginAndFLT);
        }
        private void barButtonItemReadCycles_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Hidden in the read menu, but if used it still routes to a Cycle trace of the new
            // entry.
            this.barButtonItemLifeNew_ItemClick(sender, e);
        }
        //copy
        private void barButtonItemFromThisOld_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each copy handler pairs one FLT_TYPES value (FromTime, Creation or Cycle) with the
            // old or new path column.
            this.FLTFromFocused_Old(ReportGrid.FLT_TYPES.FromTime);
        }
        private void barButtonItemFromThisNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.FLTFromFocused_New(ReportGrid.FLT_TYPES.FromTime);
        }
        private void barButtonItemCreationOld_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.FLTFromFocused_Old(ReportGrid.FLT_TYPES.Creation);
        }
        private void barButtonItemCreationNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.FLTFromFocused_New(ReportGrid.FLT_TYPES.Creation);
        }
        private void barButtonItemLifeOld_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.FLTFromFocused_Old(ReportGrid.FLT_TYPES.Cycle);
        }
        private void barButtonItemLifeNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.FLTFromFocused_New(ReportGrid.FLT_TYPES.Cycle);
        }
        public override void RefreshLocal()
        {
            base.RefreshLocal();
            // Refreshes the bar manager after the base control, so its items are refreshed along
            // with the page.
            this.barManagerMonitor.RefreshLocal();
        }
    }
}
