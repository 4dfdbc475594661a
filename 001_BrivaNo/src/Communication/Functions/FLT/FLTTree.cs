/*
 * Shows the file events of a report as a tree. LoadData sends a report request through Dispatcher,
 * and the server reports progress through LoadPercentChange and delivers result batches to
 * HandleMessage, which turns each event into a dataTable row whose ID and ParentID nest it in the
 * tree. Each batch takes a fresh block of IDs from _baseid, so rows from later requests never
 * collide with earlier ones. A folder entry either gets a '::Loading' placeholder child that is
 * fetched when the user expands the node, or it is queued in flts when the properties ask for
 * automatic unpacking. Generate_NetworkFLT sends one queued folder request at a time and sets
 * base_parent so the answer's top-level rows attach under that node. HandleMessage then moves on
 * to the next queued entry, and loadFinished stays false while a request is outstanding, which
 * blocks printing and export.
 */
#region Using directives

using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Printing;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Localization;
using BrivaNo.Tools;
using BrivaNo.Communication;
using BrivaNo.Communication.Functions.Report;
using BrivaNo.Communication.Functions.Properties;

#endregion

namespace BrivaNo.Communication.Functions.FLT
{
	/// <summary>
	/// Summary description for File_Locker_Tracking.
	/// </summary>
	public class FLTTree : LoadXtraUserControl, iReportHandler, IPrintable
	{
		#region << toImageIndex >>

		/// <summary>
		/// for Image indices in EventBranch TreeView.
		/// MUST BE A Consecutive number between [0-MAX_EVENT_COUNT]
		/// </summary>
		enum EventIndexes
		{ 
			/// <summary>
			/// These values are stored directly as each row's ImageIndex, so their order must
			/// follow the order of the event images. Num counts the images and is not an event.
			/// </summary>
			Execute = 0, Copy, Create, Delete, Modify, Move, Read, Num
		}
		/// <summary>
		/// Returns the ImageIndex from the EventBranch TreeView for a given event.
		/// </summary>
		/// <param name="_event">Eventcode from the result table</param>
		/// <returns>Image index [0 - MAX_EVENT_COUNT - 1]</returns>
		public int GetImageIndex( int _event )
		{
			// Any event code without a case yields -1, which is also the ImageIndex that
			// placeholder rows store.
			switch( (MessageTypes.Event) _event )
			{
				case MessageTypes.Event.EVENT_EXEC:
					return (int) EventIndexes.Execute;
				case MessageTypes.Event.EVENT_COPY:
					return (int) EventIndexes.Copy;
				case MessageTypes.Event.EVENT_CREATE:
					return (int) EventIndexes.Create;
				case MessageTypes.Event.EVENT_DELETE:
					return (int) EventIndexes.Delete;
				case MessageTypes.Event.EVENT_MODIFY:
					return (int) EventIndexes.Modify;
				case MessageTypes.Event.EVENT_MOVE:
					return (int) EventIndexes.Move;
				case MessageTypes.Event.EVENT_READ:
					return (int) EventIndexes.Read;
				default:
					return -1;
			}
		}

		#endregion

		#region message types
		/// <summary>
		/// message type of the report request.
		/// </summary>
		const uint ReportMessageType = 0xFFFF0714;
		/// <summary>
		/// message type of the network folder request.
		/// </summary>
		const uint NetworkReportMessageType = 0x00FF0B09;
		#endregion

		#region FLT network
		/// <summary>
		/// network list.into dataset
		/// </summary>
		NetworkFLTCollection flts = new NetworkFLTCollection();

        /// <summary>
        /// base parent from TL request. The result will shows the child of this dataset row.
        /// </summary>
        int base_parent = -1;

        /// <summary>
        /// Next free row ID. HandleMessage reserves a block of results.Length IDs from it under
        /// baseidmutex, so each batch gets a disjoint range. For example, a first batch of 5 rows
        /// gets IDs 0-4 and the next batch starts at 5.
        /// </summary>
        int _baseid = 0;
        System.Threading.Mutex baseidmutex = new System.Threading.Mutex();
		#endregion

		#region print
		/// <summary>
		/// While a folder fetch is outstanding, loadFinished is false and this call does nothing;
		/// the preview and export methods below use the same gate.
		/// </summary>
		public void PrintThis()
		{
			if( loadFinished )
				PrintManager.PrintItem( this.treeList, "FLT" );
		}

        public void PrintPreview()
		{
			if( loadFinished )
				PrintManager.PreviewItem( this.treeList, "FLT" );
		}

        public void ExportThis()
        {
            if (loadFinished)
                ExportManager.Export((LoadTreeList)this.treeList);
        }

        /// <summary>
        /// Reports the same loadFinished gate that the print and export methods check.
        /// </summary>
        public bool MayPrint()
        {
            return (loadFinished == true);
        }
		#endregion

        #region costructors
        public long id;
        /// <summary>
        /// Becomes true once any batch carries rows and is never reset. ChangeToGrid uses it to
        /// choose between the tree and the no-result panel.
        /// </summary>
        public bool isResult = false;

		public FLTTree( long id )
		{
			//
			// Required for Windows Form Designer support
			//
            this.id = id;
			InitializeComponent();
			RefreshLocal();
		}

        /// <summary>
        /// Writes the same value into both the Text and the DefaultString of the loading page's
        /// report-name editor.
        /// </summary>
        public string LoadingName
        { set { loadingPage.uC_TL_BorderLoading.uC_TL_Loading1.buttonEdit__UCTLL_ReportName.Text = loadingPage.uC_TL_BorderLoading.uC_TL_Loading1.buttonEdit__UCTLL_ReportName.DefaultString = value; } }

		/// <summary>
		/// Constructor for regeneration the result. The loader automatically regenerates the result with the BlockerID of the prop.
		/// </summary>
		/// <param name="props">Filter properties, can be null</param>
		public FLTTree( FLTProperties props )
		{
			// A null props leaves properties null, so HandleMessage never turns on automatic
			// folder unpacking for this instance.
			if( props == null )
			{
                this.id = 0;
				this.properties = null;
			}
			else 
			{
				this.id = props.BlockerID;
				this.properties = props;
			}
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			RefreshLocal();
		}

        /// <summary>
        /// Reset all column.
        /// </summary>
        public void resetColumn()
        {
            // Restores the column order set in InitializeComponent and removes every column's
            // sorting.
            colNewEntry.VisibleIndex = 0;
            colTime.VisibleIndex = 1;
            colEvent.VisibleIndex = 2;
            colUser.VisibleIndex = 3;
            colProcess.VisibleIndex = 4;
            colInstance.VisibleIndex = 5;
            colResult.VisibleIndex = 6;
            colHostName.VisibleIndex = 7;

            colNewEntry.SortOrder = SortOrder.None;
            colTime.SortOrder = SortOrder.None;
            colEvent.SortOrder = SortOrder.None;
            colUser.SortOrder = SortOrder.None;
            colProcess.SortOrder = SortOrder.None;
            colInstance.SortOrder = SortOrder.None;
            colResult.SortOrder = SortOrder.None;
            colHostName.SortOrder = SortOrder.None;
            treeList.ClearSorting();
        }


		bool loadFinished = false;
		/// <summary>
		/// Sends the two 64-bit IDs in this order under ReportMessageType. The dispatcher's return
		/// value is kept in loadingPage.index, and the results arrive later through HandleMessage.
		/// </summary>
		public void LoadData( long autoreportID, long runID )
		{
			CMessage message = new CMessage( );
			message.Type = ReportMessageType;
			message.addDWord64( autoreportID );
			message.addDWord64( runID );
			loadingPage.index = Dispatcher.CreateReport( message, this );
		}

		/// <summary>
		/// Overload for a request the caller has already built; the message is passed on unchanged.
		/// </summary>
		public void LoadData( CMessage message, long id )
		{
			this.id = id;
			loadingPage.index = Dispatcher.CreateReport( message, this );
		}
		/// <summary>
		/// used to automatically load network folders
		/// </summary>
        FLTProperties properties = null;
		/// <summary>
		/// true if we want to reload the data for the network folder
		/// </summary>
		bool addNetWork = false;
        /// <summary>
        /// Ensures addNetWork is read from properties only on the first HandleMessage call, so
        /// later batches keep that first value.
        /// </summary>
        bool addNetSet = false;

        private System.Data.DataSet dataSetFLT;
        private System.Data.DataTable dataTable;
        private System.Data.DataColumn dataColumnID;
        private System.Data.DataColumn dataColumnParentID;
        private System.Data.DataColumn dataColumnNewEntry;
        private System.Data.DataColumn dataColumnTime;
        private System.Data.DataColumn dataColumnEvent;
        private System.Data.DataColumn dataColumnUser;
        private System.Data.DataColumn dataColumnProcess;
        private System.Data.DataColumn dataColumnInstance;
        private System.Data.DataColumn dataColumnResult;
        private System.Data.DataColumn dataColumnHostName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNewEntry;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEvent;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUser;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colProcess;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colInstance;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colResult;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHostName;
        private BrivaNo.Communication.DataBase.EventLookUpEdit repositoryItemLookUpEditEvent;
        private BrivaNo.Communication.DataBase.ResultLookUpEdit repositoryItemLookUpEditResult;
        private BrivaNo.Communication.Printing.TreeListPrinter treeList;
        private LoadingPage loadingPage;
        private System.Windows.Forms.ImageList imageList1;
        private BrivaNo.Communication.Localization.LocalizableLabel label_noresult;
        private BrivaNo.Communication.Localization.LocalizablePanelControl panelControl_noResult;
        private System.Data.DataColumn dataColumnImageIndex;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the tree to dataTable, whose ID column is a non-null, unique integer and whose
        /// ParentID column is a non-null integer. The tree starts hidden behind the loading page,
        /// and the no-result panel starts hidden too. All three are docked to fill the control, so
        /// their Visible flags decide which one is shown.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BrivaNo.Communication.Functions.FLT.FLTTree));
            this.treeList = new BrivaNo.Communication.Printing.TreeListPrinter();
            this.colNewEntry = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEvent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemLookUpEditEvent = new BrivaNo.Communication.DataBase.EventLookUpEdit();
            this.colUser = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colProcess = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colInstance = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colResult = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemLookUpEditResult = new BrivaNo.Communication.DataBase.ResultLookUpEdit();
            this.colHostName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.dataTable = new System.Data.DataTable();
            this.dataColumnID = new System.Data.DataColumn();
            this.dataColumnParentID = new System.Data.DataColumn();
            this.dataColumnNewEntry = new System.Data.DataColumn();
            this.dataColumnTime = new System.Data.DataColumn();
            this.dataColumnEvent = new System.Data.DataColumn();
            this.dataColumnUser = new System.Data.DataColumn();
            this.dataColumnProcess = new System.Data.DataColumn();
            this.dataColumnInstance = new System.Data.DataColumn();
            this.dataColumnResult = new System.Data.DataColumn();
            this.dataColumnHostName = new System.Data.DataColumn();
            this.dataColumnImageIndex = new System.Data.DataColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.dataSetFLT = new System.Data.DataSet();
            this.loadingPage = new BrivaNo.Communication.Functions.LoadingPage();
            this.label_noresult = new BrivaNo.Communication.Localization.LocalizableLabel();
            this.panelControl_noResult = new BrivaNo.Communication.Localization.LocalizablePanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetFLT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_noResult)).BeginInit();
            this.panelControl_noResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.treeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.treeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.treeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList.AppearancePrint.EvenRow.BorderColor = System.Drawing.Color.Transparent;
            this.treeList.AppearancePrint.EvenRow.Options.UseBorderColor = true;
            this.treeList.AppearancePrint.FooterPanel.BackColor = System.Drawing.Color.White;
            this.treeList.AppearancePrint.FooterPanel.Options.UseBackColor = true;
            this.treeList.AppearancePrint.GroupFooter.BackColor = System.Drawing.Color.White;
            this.treeList.AppearancePrint.GroupFooter.Options.UseBackColor = true;
            this.treeList.AppearancePrint.HeaderPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.treeList.AppearancePrint.HeaderPanel.BorderColor = System.Drawing.Color.Transparent;
            this.treeList.AppearancePrint.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.treeList.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this.treeList.AppearancePrint.HeaderPanel.Options.UseBorderColor = true;
            this.treeList.AppearancePrint.HeaderPanel.Options.UseForeColor = true;
            this.treeList.AppearancePrint.Lines.BorderColor = System.Drawing.Color.Transparent;
            this.treeList.AppearancePrint.Lines.Options.UseBorderColor = true;
            this.treeList.AppearancePrint.OddRow.BorderColor = System.Drawing.Color.Transparent;
            this.treeList.AppearancePrint.OddRow.Options.UseBorderColor = true;
            this.treeList.AppearancePrint.Preview.BackColor = System.Drawing.Color.Transparent;
            this.treeList.AppearancePrint.Preview.BorderColor = System.Drawing.Color.Transparent;
            this.treeList.AppearancePrint.Preview.Options.UseBackColor = true;
            this.treeList.AppearancePrint.Preview.Options.UseBorderColor = true;
            this.treeList.AppearancePrint.Row.BorderColor = System.Drawing.Color.Transparent;
            this.treeList.AppearancePrint.Row.Options.UseBorderColor = true;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNewEntry,
            this.colTime,
            this.colEvent,
            this.colUser,
            this.colProcess,
            this.colInstance,
            this.colResult,
            this.colHostName});
            this.treeList.DataSource = this.dataTable;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsPrint.PrintHorzLines = false;
            this.treeList.OptionsPrint.PrintReportFooter = false;
            this.treeList.OptionsPrint.PrintVertLines = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsView.ShowFocusedFrame = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEditEvent,
            this.repositoryItemLookUpEditResult});
            this.treeList.SelectImageList = this.imageList1;
            this.treeList.Size = new System.Drawing.Size(776, 552);
            this.treeList.TabIndex = 0;
            this.treeList.Visible = false;
            this.treeList.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.treeList_BeforeExpand);
            // 
            // colNewEntry
            // 
            this.colNewEntry.Caption = "Target";
            this.colNewEntry.FieldName = "NewEntry";
            this.colNewEntry.MinWidth = 139;
            this.colNewEntry.Name = "colNewEntry";
            this.colNewEntry.OptionsColumn.AllowEdit = false;
            this.colNewEntry.OptionsColumn.AllowSort = false;
            this.colNewEntry.OptionsColumn.ReadOnly = true;
            this.colNewEntry.VisibleIndex = 0;
            this.colNewEntry.Width = 96;
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.FieldName = "Time";
            this.colTime.Format.FormatString = "yyyy.MM.dd. HH:mm:ss";
            this.colTime.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTime.Name = "colTime";
            this.colTime.OptionsColumn.AllowEdit = false;
            this.colTime.OptionsColumn.AllowFocus = false;
            this.colTime.OptionsColumn.AllowSort = false;
            this.colTime.OptionsColumn.ReadOnly = true;
            this.colTime.VisibleIndex = 1;
            this.colTime.Width = 96;
            // 
            // colEvent
            // 
            this.colEvent.Caption = "Event";
            this.colEvent.ColumnEdit = this.repositoryItemLookUpEditEvent;
            this.colEvent.FieldName = "Event";
            this.colEvent.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colEvent.Name = "colEvent";
            this.colEvent.OptionsColumn.AllowEdit = false;
            this.colEvent.OptionsColumn.AllowFocus = false;
            this.colEvent.OptionsColumn.AllowSort = false;
            this.colEvent.OptionsColumn.ReadOnly = true;
            this.colEvent.VisibleIndex = 2;
            this.colEvent.Width = 95;
            // 
            // repositoryItemLookUpEditEvent
            // 
            this.repositoryItemLookUpEditEvent.AutoHeight = false;
            this.repositoryItemLookUpEditEvent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.repositoryItemLookUpEditEvent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditEvent.DisplayMember = "Name";
            this.repositoryItemLookUpEditEvent.DropDownRows = 19;
            this.repositoryItemLookUpEditEvent.Name = "repositoryItemLookUpEditEvent";
            this.repositoryItemLookUpEditEvent.PopupWidth = 100;
            this.repositoryItemLookUpEditEvent.ValueMember = "ID";
            // 
            // colUser
            // 
            this.colUser.Caption = "User";
            this.colUser.FieldName = "User";
            this.colUser.Name = "colUser";
            this.colUser.OptionsColumn.AllowEdit = false;
            this.colUser.OptionsColumn.AllowSort = false;
            this.colUser.OptionsColumn.ReadOnly = true;
            this.colUser.VisibleIndex = 3;
            this.colUser.Width = 95;
            // 
            // colProcess
            // 
            this.colProcess.Caption = "Process";
            this.colProcess.FieldName = "Process";
            this.colProcess.Name = "colProcess";
            this.colProcess.OptionsColumn.AllowEdit = false;
            this.colProcess.OptionsColumn.AllowSort = false;
            this.colProcess.OptionsColumn.ReadOnly = true;
            this.colProcess.VisibleIndex = 4;
            this.colProcess.Width = 95;
            // 
            // colInstance
            // 
            this.colInstance.Caption = "Instance";
            this.colInstance.FieldName = "Instance";
            this.colInstance.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colInstance.Name = "colInstance";
            this.colInstance.OptionsColumn.AllowEdit = false;
            this.colInstance.OptionsColumn.AllowSort = false;
            this.colInstance.OptionsColumn.ReadOnly = true;
            this.colInstance.VisibleIndex = 5;
            this.colInstance.Width = 95;
            // 
            // colResult
            // 
            this.colResult.Caption = "Result";
            this.colResult.ColumnEdit = this.repositoryItemLookUpEditResult;
            this.colResult.FieldName = "Result";
            this.colResult.Name = "colResult";
            this.colResult.OptionsColumn.AllowEdit = false;
            this.colResult.OptionsColumn.AllowFocus = false;
            this.colResult.OptionsColumn.AllowSort = false;
            this.colResult.OptionsColumn.ReadOnly = true;
            this.colResult.VisibleIndex = 6;
            this.colResult.Width = 95;
            // 
            // repositoryItemLookUpEditResult
            // 
            this.repositoryItemLookUpEditResult.AutoHeight = false;
            this.repositoryItemLookUpEditResult.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.repositoryItemLookUpEditResult.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditResult.DisplayMember = "Name";
            this.repositoryItemLookUpEditResult.DropDownRows = 11;
            this.repositoryItemLookUpEditResult.Name = "repositoryItemLookUpEditResult";
            this.repositoryItemLookUpEditResult.PopupWidth = 100;
            this.repositoryItemLookUpEditResult.ValueMember = "ID";
            // 
            // colHostName
            // 
            this.colHostName.Caption = "Host";
            this.colHostName.FieldName = "HostName";
            this.colHostName.Name = "colHostName";
            this.colHostName.OptionsColumn.AllowEdit = false;
            this.colHostName.OptionsColumn.AllowSort = false;
            this.colHostName.OptionsColumn.ReadOnly = true;
            this.colHostName.VisibleIndex = 7;
            this.colHostName.Width = 95;
            // 
            // dataTable
            // 
            this.dataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnID,
            this.dataColumnParentID,
            this.dataColumnNewEntry,
            this.dataColumnTime,
            this.dataColumnEvent,
            this.dataColumnUser,
            this.dataColumnProcess,
            this.dataColumnInstance,
            this.dataColumnResult,
            this.dataColumnHostName,
            this.dataColumnImageIndex});
            this.dataTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ID"}, true)});
            this.dataTable.TableName = "data";
            // 
            // dataColumnID
            // 
            this.dataColumnID.AllowDBNull = false;
            this.dataColumnID.ColumnName = "ID";
            this.dataColumnID.DataType = typeof(int);
            // 
            // dataColumnParentID
            // 
            this.dataColumnParentID.AllowDBNull = false;
            this.dataColumnParentID.ColumnName = "ParentID";
            this.dataColumnParentID.DataType = typeof(int);
            // 
            // dataColumnNewEntry
            // 
            this.dataColumnNewEntry.ColumnName = "NewEntry";
            // 
            // dataColumnTime
            // 
            this.dataColumnTime.ColumnName = "Time";
            this.dataColumnTime.DataType = typeof(System.DateTime);
            // 
            // dataColumnEvent
            // 
            this.dataColumnEvent.ColumnName = "Event";
            this.dataColumnEvent.DataType = typeof(int);
            // 
            // dataColumnUser
            // 
            this.dataColumnUser.ColumnName = "User";
            // 
            // dataColumnProcess
            // 
            this.dataColumnProcess.ColumnName = "Process";
            // 
            // dataColumnInstance
            // 
            this.dataColumnInstance.ColumnName = "Instance";
            this.dataColumnInstance.DataType = typeof(int);
            // 
            // dataColumnResult
            // 
            this.dataColumnResult.ColumnName = "Result";
            // 
            // dataColumnHostName
            // 
            this.dataColumnHostName.ColumnName = "HostName";
            // 
            // dataColumnImageIndex
            // 
            this.dataColumnImageIndex.ColumnName = "ImageIndex";
            this.dataColumnImageIndex.DataType = typeof(int);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dataSetFLT
            // 
            this.dataSetFLT.DataSetName = "NewDataSet";
            this.dataSetFLT.Locale = new System.Globalization.CultureInfo("hu-HU");
            this.dataSetFLT.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable});
            // 
            // loadingPage
            // 
            this.loadingPage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(230)))), ((int)(((byte)(238)))));
            this.loadingPage.Appearance.Options.UseBackColor = true;
            this.loadingPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingPage.Location = new System.Drawing.Point(0, 0);
            this.loadingPage.Name = "loadingPage";
            this.loadingPage.Percent = 0;
            this.loadingPage.Size = new System.Drawing.Size(776, 552);
            this.loadingPage.State = BrivaNo.Communication.Functions.LoadingPage.States.Calculating;
            this.loadingPage.TabIndex = 1;
            // 
            // label_noresult
            // 
            this.label_noresult.AutoSize = true;
            this.label_noresult.BackColor = System.Drawing.Color.Transparent;
            this.label_noresult.DefaultString = "No Result";
            this.label_noresult.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.label_noresult.ForeColor = System.Drawing.Color.Gray;
            this.label_noresult.Location = new System.Drawing.Point(340, 263);
            this.label_noresult.Name = "label_noresult";
            this.label_noresult.Size = new System.Drawing.Size(96, 25);
            this.label_noresult.TabIndex = 2;
            this.label_noresult.Text = "No Result";
            this.label_noresult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelControl_noResult
            // 
            this.panelControl_noResult.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(230)))), ((int)(((byte)(238)))));
            this.panelControl_noResult.Appearance.Options.UseBackColor = true;
            this.panelControl_noResult.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_noResult.Controls.Add(this.label_noresult);
            this.panelControl_noResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_noResult.Location = new System.Drawing.Point(0, 0);
            this.panelControl_noResult.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl_noResult.LookAndFeel.UseWindowsXPTheme = false;
            this.panelControl_noResult.Name = "panelControl_noResult";
            this.panelControl_noResult.Size = new System.Drawing.Size(776, 552);
            this.panelControl_noResult.TabIndex = 3;
            this.panelControl_noResult.Text = "panelControl1";
            this.panelControl_noResult.Visible = false;
            this.panelControl_noResult.Resize += new System.EventHandler(this.panelControl_noResult_VisibleChanged);
            this.panelControl_noResult.VisibleChanged += new System.EventHandler(this.panelControl_noResult_VisibleChanged);
            // 
            // FLTTree
            // 
            this.Controls.Add(this.panelControl_noResult);
            this.Controls.Add(this.loadingPage);
            this.Controls.Add(this.treeList);
            this.Name = "FLTTree";
            this.Size = new System.Drawing.Size(776, 552);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetFLT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_noResult)).EndInit();
            this.panelControl_noResult.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region handle
        /// <summary>
        /// This method is called from the server to update the load status.
        /// </summary>
        /// <param name="newValue">Number of processed items.</param>
        /// <param name="maxValue">Number of all items.</param>
        public void LoadPercentChange(int newValue, int maxValue)
        {
            // Uses integer division, so 50 of 200 gives 25. A zero or negative maximum shows 0
            // instead of dividing by zero.
            if (maxValue > 0)
            {
                loadingPage.Percent = newValue * 100 / maxValue;
            }
            else
                loadingPage.Percent = 0;
        }

		/// <summary>
		/// This short method tells the report generator function, that it needs to add a new branch
		/// to contain the targets of the current event.
		/// </summary>
		/// <returns>True, if this even needs a branch</returns>
		bool NewBranchEvent( ReportUnPacked.anevent _event  )
		{
			// Only event codes 4 and 8 open a folder branch. HandleMessage also requires the entry
			// to begin with the directory separator.
			switch( _event.eventname )
			{
				case 4:
				case 8:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Row count of the latest batch, which ChangeToGrid shows in the finished message.
		/// </summary>
		int eventnum = -1;

        #region handler
        public void HandleMessage( CMessage message )
		{
			loadingPage.State = LoadingPage.States.Drawing;

			ReportUnPacked.anevent[] results = ReportUnPacked.GetEvents( message );

            // Reserves this batch's ID range in one locked step, so batches handled at the same
            // time cannot take overlapping ranges.
            baseidmutex.WaitOne();
            int base_id = _baseid;
            _baseid += results.Length;
            baseidmutex.ReleaseMutex();
            // first the parentid is the baseid!
            DevExpress.XtraTreeList.Nodes.TreeListNode parentNode = treeList.FindNodeByID(base_parent);
            // Removes the '::Loading' placeholder under the node whose folder was requested. For
            // the first report base_parent is -1; no row has that ID, so no node is found.
            if (parentNode != null && parentNode.Nodes.Count > 0 && ((String)parentNode.Nodes[0].GetValue(colNewEntry)).StartsWith("::"))
                parentNode.Nodes.RemoveAt(0);


            // With 250 results step is 2, so progress is reported on every third row. With fewer
            // than 100 results step is 0, so progress is reported on every row.
            int step = results.Length / 100;
            int stepItter = 0;
            // Reads AutoUnpackElements only once; see addNetSet.
            if (properties != null && !this.addNetSet)
            {
                addNetWork = properties.AutoUnpackElements;
                this.addNetSet = true;
            }
            if (results.Length > 0)
            {
                isResult = true;
            }
            eventnum = results.Length;
            for (int index = 0; index < results.Length; index++)
			{
				DataRow row = dataTable.NewRow( );

                // A result's parent is an index within its own batch, so it is shifted by base_id.
                // For example, parent 2 with base_id 10 becomes row 12. A negative parent attaches
                // the row under base_parent, that is, the requested folder or the root.
                int parent = (results[index].parent >= 0 ? results[index].parent + base_id : base_parent);
                if (parent < 0)
                    parent = base_parent;
				row.ItemArray = new object[]
				{
					base_id + index,
					parent,
					results[index].newentry,
					results[index].time,
					results[index].eventname,
					results[index].user,
					results[index].fromprocess,
					results[index].fromprocessID,
					results[index].result, 
					MainDatabase.GetHostName(results[index].clientid),
                    GetImageIndex( results[index].eventname ) 
				};

 
                dataTable.Rows.Add(row);

                // A folder entry with a branching event gets child rows. It is either queued for
                // automatic fetching or given a placeholder for fetching on demand.
                if (results[index].newentry.StartsWith(Path.DirectorySeparatorChar.ToString()) && NewBranchEvent(results[index]))
                {
                    if (this.addNetWork)
                    {
                        lock (flts.SyncRoot)
                        {
                            // Queues the folder together with this row's ID, which
                            // Generate_NetworkFLT later makes base_parent so that the answer nests
                            // under this row.
                            this.flts.Add(results[index].newentry, results[index].time, base_id + index);
                        }
                    }
                    else
                    {
                        row = dataTable.NewRow();

                        row.ItemArray = new object[]
				{
					- (2 + loadExpand++),
					base_id + index,
					"::Loading",
					DateTime.Now,
					0,
					"",
					"",
					0,
					0, 
					"",
                    -1 
				};
                        dataTable.Rows.Add(row);
                    
                    }
                }

				// Sleep(1) gives up the thread briefly after each progress update.
				if( stepItter >= step )
				{
					LoadPercentChange(index, results.Length);
					System.Threading.Thread.Sleep(1);
					stepItter = 0;
				}
				else
					stepItter++;
			}
            loadingPage.State = LoadingPage.States.Num;

            // HandleMessage can run off the UI thread, so the switch to the grid is marshalled
            // with BeginInvoke, through the main window while this page has no handle yet.
            if (Main_Begin.main.InvokeRequired)
            {
                Main_Begin.main.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.ChangeToGrid));
            }
            else{
                ChangeToGrid();
            }


            // With auto unpacking, a batch that answered a folder request (base_parent of 0 or
            // more) calls RemoveActual, and any remaining queue entry is requested next. Requests
            // are therefore chained one at a time.
            if (this.addNetWork)
            {
                lock (this.flts.SyncRoot)
                {
                    if (this.base_parent >= 0)
                        this.flts.RemoveActual();

                    if (this.flts.Count > 0)
                        this.Generate_NetworkFLT();
                }
            }
            else if (base_id != 0)
            {
                lock (this.flts.SyncRoot)
                {
                    this.flts.RemoveActual();

                    if (this.flts.Count > 0)
                        this.Generate_NetworkFLT();
                }
            }
            loadFinished = true;
		}

        void Generate_NetworkFLT()
        {
            CMessage message = new CMessage();
            lock (this.flts.SyncRoot)
            {
                // Skips queue entries whose entry is null. If none remain, nothing is sent and
                // loadFinished keeps its current value.
                while (this.flts.Count > 0)
                {
                    if ((this.flts[0]).entry != null)
                        break;
                    this.flts.RemoveAt(0);
                }
                if (this.flts.Count <= 0)
                    return;
                // The answer's top-level rows will attach to this queued node's ID.
                this.base_parent = flts[0].base_parent;
                message.Type = NetworkReportMessageType;
                message.addDWord64(Time.toInt64(flts[0].time));
                message.addStringLength(flts[0].entry);
            }
            // loadFinished stays false until the answer's HandleMessage sets it again. Unlike
            // LoadData, this call does not store the dispatcher's return value.
            this.loadFinished = false;
            Dispatcher.CreateReport(message, this);
        }

        bool showWindow = true;
        /// <summary>
        /// The tree or the no-result panel is chosen only on the first call, through showWindow,
        /// and later folder batches just refresh the tab buttons. The control must sit directly on
        /// an XtraTabPage, because the cast of Parent fails otherwise.
        /// </summary>
        void ChangeToGrid()
        {
            if (showWindow)
            {
                if (!isResult)
                {
                    XtraTabPage tab = (XtraTabPage)this.Parent;
                    Comm_Window.ReportMessageNoResult(198, 200, new object[] { 0 }, tab.Text, Comm_Window.CheckIndexes.Report_No_Result, tab);
                    
                    treeList.Visible = false;
                    loadingPage.Visible = false;
                    panelControl_noResult.Visible = true;
                }
                else
                {
                    XtraTabPage tab = (XtraTabPage)this.Parent;
                    Comm_Window.ReportMessage(198, 199, new object[] { this.eventnum }, tab.Text, Comm_Window.CheckIndexes.Report_Finished, tab);
                    
                    treeList.Visible = true;
                    loadingPage.Visible = false;
                    panelControl_noResult.Visible = false;
                }

                showWindow = false;
            }
            Main_Begin.main.tabButtonShowHide();
        }

        /// <summary>
        /// Called when the server starts a report. It blocks print and export until HandleMessage
        /// finishes.
        /// </summary>
        public void OnLoadStart()	// onreportstart
        {
            loadingPage.State = LoadingPage.States.Loading;
            loadFinished = false;
        }

        #endregion

        /// <summary>
        /// Counts the placeholders created so far, which gives each one a distinct negative ID.
        /// </summary>
        int loadExpand = 0;

        /// <summary>
        /// Only a folder node whose first child is still the '::Loading' placeholder triggers a
        /// fetch. The expand is cancelled, and the children appear once HandleMessage adds the
        /// answer and removes the placeholder.
        /// </summary>
        private void treeList_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            {
                if (((String)e.Node[colNewEntry]).StartsWith(Path.DirectorySeparatorChar.ToString()) &&
                    ((String)e.Node.Nodes[0][colNewEntry]).StartsWith("::"))
                {
                    e.CanExpand = false;
                    // network file fetch begin
                    {
                        bool fetch = false;
                        lock (this.flts.SyncRoot)
                        {
                            // An empty queue means no request is outstanding, so the folder is
                            // requested right away. Otherwise MoveFirst places it at the front,
                            // and the request chain in HandleMessage reaches it.
                            if (this.flts.Count < 1)
                            {
                                this.flts.Add((String)e.Node[colNewEntry], (DateTime)e.Node[colTime], e.Node.Id);
                                fetch = true;
                            }
                            else
                            {
                                this.flts.MoveFirst((String)e.Node[colNewEntry], (DateTime)e.Node[colTime], e.Node.Id);
                            }
                        }
                        if (fetch)
                        {
                            this.Generate_NetworkFLT();
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Also handles Resize. The label is stretched to the panel's width, and calcLineCount
        /// decides its height. A result of -1 hides the label, and AutoSize is kept only for a
        /// single line. The label is then centered in the panel.
        /// </summary>
        private void panelControl_noResult_VisibleChanged(object sender, EventArgs e)
        {
            label_noresult.Width = panelControl_noResult.Width;
            int lineCount = Main_Begin.calcLineCount(label_noresult, panelControl_noResult.Width);
            label_noresult.AutoSize = lineCount == 1;
            if (lineCount == -1)
            {
                label_noresult.Visible = false;
            }
            else
            {
                label_noresult.Visible = true;
                label_noresult.Height = label_noresult.Font.Height * lineCount;
            }
            Tools.Centers.CenterMiddleControl(panelControl_noResult, label_noresult);
        }

        #endregion
    }
}
