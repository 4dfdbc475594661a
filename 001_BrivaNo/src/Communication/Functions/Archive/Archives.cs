/*
 * Shows the archive list in a grid bound to an ArchivesView and ties the focused row to buttons on
 * the main form. actSource holds the name of the data source in use, starting with the localized
 * real-time logs string. The focus handler disables barButtonItem2 when the focused row is that
 * source. After the server accepts a switch, setSource updates actSource and the main form's
 * source name. Double-clicking opens the focused archive's properties through viewArchiveStat.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;

using BrivaNo.Communication.Localization;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.Functions.Blockers;

namespace BrivaNo.Communication.Functions.Archive
{
	public class Archives : LoadXtraUserControl
	{
		private ArchivesView dataViewArchives;
		private LoadGridControl gridControl;
		public LoadDataGrid gridView;
		private DevExpress.XtraGrid.Columns.GridColumn colID;

		private DevExpress.XtraGrid.Columns.GridColumn colName;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Static, so it holds the ID last passed to SetDataSource by any instance, whether or not
		/// that switch succeeded.
		/// </summary>
		public static long selectedID;
		private string actSource=DataBase.MainDatabase.GetString("Real-time Logs");
		public Archives()
		{
			InitializeComponent();
			Blockers.BlockerGrid.InitDataGridView(gridControl,gridView);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.dataViewArchives = new BrivaNo.Communication.DataBase.ArchivesView();
			this.gridControl = new BrivaNo.Communication.PositionLoader.LoadGridControl();
			this.gridView = new BrivaNo.Communication.PositionLoader.LoadDataGrid();
			this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataViewArchives)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.dataViewArchives;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.EmbeddedNavigator.Name = "";
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.Size = new System.Drawing.Size(296, 336);
			this.gridControl.TabIndex = 0;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                                                                                       this.gridView});
			this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                                                                             this.colID,
                                                                                             this.colName});
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsView.ShowColumnHeaders = false;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
			// 
			// colID
			// 
			this.colID.Caption = "ID";
			this.colID.FieldName = "ID";
			this.colID.Name = "colID";
			this.colID.OptionsColumn.AllowEdit = false;
			this.colID.OptionsColumn.ReadOnly = true;
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.OptionsColumn.AllowEdit = false;
			this.colName.OptionsColumn.ReadOnly = true;
			this.colName.Visible = true;
			this.colName.VisibleIndex = 0;
			// 
			// Archives
			// 
			this.Controls.Add(this.gridControl);
			this.Name = "Archives";
			this.Size = new System.Drawing.Size(296, 336);
			((System.ComponentModel.ISupportInitialize)(this.dataViewArchives)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		public void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			try
			{
				if(sender is LoadDataGrid)
				{
					// The statistics button is off on the first row and on for every other row.
					if((sender as LoadDataGrid).IsFirstRow)
						Main_Begin.main.barButtonItem_MB_ArchiveStat.Enabled = false;
					else
						Main_Begin.main.barButtonItem_MB_ArchiveStat.Enabled = true;
					if((sender as LoadDataGrid).GetFocusedValue().ToString()==actSource)
						Main_Begin.main.barButtonItem2.Enabled=false;
					else
						Main_Begin.main.barButtonItem2.Enabled=true;
				}
			}
			catch(Exception ex)
			{
				// Any error is handed to Logger.DoNothing, and the buttons keep their previous
				// state.
				Logger.DoNothing(ex);
			}
		}

		public void gridControl_DoubleClick(object sender, System.EventArgs e)
		{
			viewArchiveStat();
		}

		public void setSource()
		{
			// Reads the focused row's archive ID column as long; unlike the other handlers here,
			// setSource catches nothing, so a failure here reaches the caller.
			selectedID=(long)this.gridView.GetDataRow(this.gridView.FocusedRowHandle)[MainDatabase.MainData.dataColumnArchiveID];
			if(Dispatcher.SetDataSource(selectedID))
			{
				actSource=(string)this.gridView.GetDataRow(this.gridView.FocusedRowHandle)[MainDatabase.MainData.dataColumnArchiveName];
				Main_Begin.setDataSourceName(actSource);
				Main_Begin.main.barButtonItem2.Enabled=false;
			}
		}

		public void viewArchiveStat()
		{
			try
			{
				long currID=(long)this.gridView.GetDataRow(this.gridView.FocusedRowHandle)[MainDatabase.MainData.dataColumnArchiveID];
				// An ID of 0 opens no window.
				if(currID!=0)
					Main_Begin.AddPropertiesWindow(currID,MainDatabase.Types.Archive);
			}
			catch(Exception ex)
			{
				Logger.DoNothing(ex);
			}
		}
	}
}
