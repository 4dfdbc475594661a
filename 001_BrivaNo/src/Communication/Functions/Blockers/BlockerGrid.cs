/*
 * A grid control listing blocker rows from a BlockerView whose type filter is set through the
 * Blockers property. Mouse handling lets the user drag the selected blocker ids out of the grid. A
 * press that starts no drag within one second of the previous press, a double-click, or an opened
 * cell editor all open the properties window of the focused row. Deletion and export go through
 * the IBlockerDispatcher given to SetDispatcher, so that method must be called before either is
 * used.
 */
using System;

using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Export;

namespace BrivaNo.Communication.Functions.Blockers
{
	public class BlockerGrid : System.Windows.Forms.UserControl, IExportable
	{
		public BrivaNo.Communication.Functions.Blockers.BlockerView BlockerDataView;
		public BrivaNo.Communication.PositionLoader.LoadGridControl BlockerGridGrid;
		public BrivaNo.Communication.PositionLoader.LoadDataGrid BlockerGridView;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private IBlockerDispatcher dispatcher;
		private MainDatabase.Types myType;
		private DevExpress.XtraGrid.Columns.GridColumn colImage;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxBlockerImage;
		private int blockers = 0;
		[System.ComponentModel.Category("Data")]
		public int Blockers {
			get { return blockers; }
			// Writing Mask rewrites the view's RowFilter, so the visible rows change as soon as
			// the value is set.
			set {
				BlockerDataView.Mask = (uint)value;
				blockers = value;
			}
		}

		/// <summary>
		/// InitializeComponent must run first, because it creates the grid, view, columns and
		/// repository item that the following calls configure. timeTmp starts at construction time.
		/// </summary>
		public BlockerGrid() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			timeTmp = DateTime.Now;
			// Presses on the control itself and on the grid (wired in InitializeComponent) both
			// reach OnMyMouseDown.
			base.MouseDown += new MouseEventHandler(OnMyMouseDown);
			InitImageCombobox();
			InitDataGridView(BlockerGridGrid,BlockerGridView);
			BlockerGridView.ShownEditor += new EventHandler(BlockerGridView_ShownEditor);
		}

		/// <summary>
		/// Static so other grids can share the same look. The column loop affects only the columns
		/// that exist when it is called.
		/// </summary>
		public static void InitDataGridView(DevExpress.XtraGrid.GridControl grid, DevExpress.XtraGrid.Views.Grid.GridView view) {
			view.OptionsView.ShowGroupPanel                            = false;
			view.OptionsSelection.MultiSelect                          = true;
			view.OptionsView.ShowIndicator                             = false;
			view.OptionsSelection.InvertSelection                      = true;
			view.Appearance.FocusedRow.BackColor                       = Color.FromArgb(213,237,255);
			view.Appearance.FocusedRow.ForeColor                       = Color.Black;
			Font  font                                                 = view.Appearance.FocusedRow.Font;
			Font  bold                                                 = new Font(font.FontFamily,font.Size);
			view.Appearance.FocusedRow.Font                            = bold;
			view.Appearance.HideSelectionRow.BackColor                 = Color.FromArgb(240,240,240);
			view.Appearance.HideSelectionRow.ForeColor                 = Color.Black;
			font                                                       = view.Appearance.HideSelectionRow.Font;
			bold                                                       = new Font(font.FontFamily,font.Size);
			view.Appearance.HideSelectionRow.Font                      = bold;
			view.Appearance.SelectedRow.BackColor                      = Color.FromArgb(213,237,255);
			view.Appearance.SelectedRow.ForeColor                      = Color.Black;
			view.OptionsView.ShowHorzLines                             = false;
			view.OptionsView.ShowVertLines                             = false;
			// Every column becomes read-only, including any the designer left editable.
			foreach (GridColumn col in view.Columns) {
				col.OptionsColumn.AllowEdit  = false;
				col.OptionsColumn.ReadOnly   = true;
			}			
		}
		/// <summary>
		/// myType is passed on to MainDatabase.DeleteBlocker when rows are deleted.
		/// </summary>
		public void SetDispatcher(IBlockerDispatcher dispatcher, MainDatabase.Types type) {
			this.dispatcher = dispatcher;
			myType          = type;
		}
		private void InitImageCombobox() {
			repositoryItemImageComboBoxBlockerImage.SmallImages = repositoryItemImageComboBoxBlockerImage.LargeImages = MainDatabase.MainData.mainRuleImageIcons;
			// Adds 40 items, each mapping value i to image i. An ImageIndex outside 0–39 has no
			// matching item.
			for (int i = 0; i < 40; i++) {
				repositoryItemImageComboBoxBlockerImage.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("",i,i));
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private void InitializeComponent() {
			this.BlockerDataView = new BrivaNo.Communication.Functions.Blockers.BlockerView();
			this.BlockerGridGrid = new BrivaNo.Communication.PositionLoader.LoadGridControl();
			this.BlockerGridView = new BrivaNo.Communication.PositionLoader.LoadDataGrid();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBoxBlockerImage = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			((System.ComponentModel.ISupportInitialize)(this.BlockerDataView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BlockerGridGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BlockerGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxBlockerImage)).BeginInit();
			this.SuspendLayout();
			// 
			// BlockerGridGrid
			// 
			this.BlockerGridGrid.DataSource = this.BlockerDataView;
			this.BlockerGridGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// BlockerGridGrid.EmbeddedNavigator
			// 
			this.BlockerGridGrid.EmbeddedNavigator.Name = "";
			this.BlockerGridGrid.Location = new System.Drawing.Point(0, 0);
			this.BlockerGridGrid.MainView = this.BlockerGridView;
			this.BlockerGridGrid.Name = "BlockerGridGrid";
			this.BlockerGridGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																													this.repositoryItemImageComboBoxBlockerImage});
			this.BlockerGridGrid.Size = new System.Drawing.Size(784, 256);
			this.BlockerGridGrid.TabIndex = 0;
			this.BlockerGridGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											this.BlockerGridView});
			this.BlockerGridGrid.DoubleClick += new System.EventHandler(this.OnMyDoubleClick);
			this.BlockerGridGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMyMouseDown);
			// 
			// BlockerGridView
			// 
			this.BlockerGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								   this.colName,
																								   this.colImage});
			this.BlockerGridView.GridControl = this.BlockerGridGrid;
			this.BlockerGridView.Name = "BlockerGridView";
			this.BlockerGridView.OptionsView.ShowColumnHeaders = false;
			this.BlockerGridView.OptionsView.ShowGroupPanel = false;
			this.BlockerGridView.OptionsView.ShowIndicator = false;
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.Visible = true;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 750;
			// 
			// colImage
			// 
			this.colImage.Caption = "Image";
			this.colImage.ColumnEdit = this.repositoryItemImageComboBoxBlockerImage;
			this.colImage.FieldName = "ImageIndex";
			this.colImage.Name = "colImage";
			this.colImage.OptionsColumn.AllowEdit = false;
			this.colImage.OptionsColumn.AllowFocus = false;
			this.colImage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colImage.OptionsColumn.AllowIncrementalSearch = false;
			this.colImage.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colImage.OptionsColumn.AllowMove = false;
			this.colImage.OptionsColumn.AllowSize = false;
			this.colImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colImage.OptionsColumn.FixedWidth = true;
			this.colImage.OptionsColumn.ReadOnly = true;
			this.colImage.OptionsColumn.ShowCaption = false;
			this.colImage.OptionsColumn.ShowInCustomizationForm = false;
			this.colImage.Visible = true;
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 20;
			// 
			// repositoryItemImageComboBoxBlockerImage
			// 
			this.repositoryItemImageComboBoxBlockerImage.AutoHeight = false;
			this.repositoryItemImageComboBoxBlockerImage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBoxBlockerImage.Name = "repositoryItemImageComboBoxBlockerImage";
			// 
			// BlockerGrid
			// 
			this.Controls.Add(this.BlockerGridGrid);
			this.Name = "BlockerGrid";
			this.Size = new System.Drawing.Size(784, 256);
			((System.ComponentModel.ISupportInitialize)(this.BlockerDataView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BlockerGridGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BlockerGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxBlockerImage)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Reads the ID and Type columns of the focused row. Any failure, such as no focused row,
		/// is swallowed.
		/// </summary>
		protected void OnMyDoubleClick(object sender, EventArgs e) {
			long package = 0;
			try {
				DataRow row  = BlockerGridView.GetDataRow(BlockerGridView.FocusedRowHandle);
				package      = (long)row[BrivaNo.Communication.DataBase.MainDatabase.MainData.dataColumnBlockerID];
				short type   = (short)row[BrivaNo.Communication.DataBase.MainDatabase.MainData.dataColumnBlockerType];
				Main_Begin.AddPropertiesWindow(package,(MainDatabase.Types)type);
			} catch (Exception ex) {
				Logger.DoNothing(ex);
			}
		}
		/// <summary>
		/// Time of the previous mouse press, used to detect a quick second press.
		/// </summary>
		DateTime timeTmp;
		protected void OnMyMouseDown(object sender, MouseEventArgs e) {
			DateTime minClick = DateTime.Now;
			DevExpress.XtraGrid.Views.Base.ViewInfo.BaseHitInfo info  = BlockerGridView.CalcHitInfo(new Point(e.X,e.Y));
			int                                   clicked             = -1;
			// clicked stays -1 when the press is not on a grid element with a row handle.
			if (info is DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo)
				clicked = (info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo).RowHandle;
			int[]   selected  = BlockerGridView.GetSelectedRows();
			// With no selection reported and exactly one row, row handle 0 is treated as selected.
			if (selected == null) {
				if (BlockerGridView.RowCount == 1) 
				{
					selected = new int[1];
				}else {
					selected = new int[0];
				}
			}
			bool headSelected = false;
			for (int i = 0; i < selected.Length && !headSelected; i++)
				if (selected[i] == clicked)
					headSelected = true;
			// A drag starts only when the pressed row is part of the selection. The drag type
			// comes from the last selected row.
			if (headSelected) {
				long[]              blockers = new long[selected.Length];
				DataRow             row;
				MainDatabase.Types type     = MainDatabase.Types.Other;
				for (int i = 0; i < blockers.Length; i++) {
					row           = BlockerGridView.GetDataRow(selected[i]);
					blockers[i]   = (long)row[BrivaNo.Communication.DataBase.MainDatabase.MainData.dataColumnBlockerID];
					type          = (MainDatabase.Types)(short)row[BrivaNo.Communication.DataBase.MainDatabase.MainData.dataColumnBlockerType];
				}
				// Example: presses at 10.0 s and 10.6 s on a selected row with no drop give 10.0 +
				// 1 > 10.6, so the properties window opens.
				if ((blockers.Length > 0) && (DoDragDrop(CDragDropHandler.CreateDragData(blockers,type),DragDropEffects.Scroll | DragDropEffects.Move | DragDropEffects.Copy) == DragDropEffects.None) &&
					(timeTmp.AddSeconds(1) > minClick)) {
					OnMyDoubleClick(this,new EventArgs());
				}
			}
			// Updated on every press, whether or not a drag happened.
			timeTmp = minClick;
		}
		public void DeleteSelection() {
			int security = 0;
			// A lone row is selected automatically so it can be deleted.
			if (BlockerGridView.RowCount == 1) {
				BlockerGridView.SelectAll();
			}
			// security counts rows with id 0. They stay selected, and the index steps past them;
			// the loop ends when only such rows remain.
			while (BlockerGridView.SelectedRowsCount > security) {
				int[]    selection = BlockerGridView.GetSelectedRows();
				DataRow  row       = BlockerGridView.GetDataRow(selection[security]);
				long     package   = (long)row[BrivaNo.Communication.DataBase.MainDatabase.MainData.dataColumnBlockerID];
				if (package != 0) {
					if (dispatcher.DeleteBlocker(package)) {
						try {
							MainDatabase.DeleteBlocker(package,this.myType,(string)row[MainDatabase.MainData.dataColumnBlockerName]);
							// Removing the row also drops it from the selection, which shrinks
							// SelectedRowsCount.
							BlockerDataView.Table.Rows.Remove(row);
						}catch (Exception ex) {
							Logger.DoNothing(ex);
						}
					}else {
						// When the dispatcher refuses, the first selected row is unselected so the
						// selection still shrinks.
						BlockerGridView.UnselectRow(selection[0]);
					}
				} else {
					security++;
				}
			}
		}

		private void BlockerGridView_ShownEditor(object sender, EventArgs e) {
			// Opening a cell editor is handled like a double-click, routing to the properties
			// window.
			OnMyDoubleClick(sender,e);
		}

		//exporter
		#region IExportable Member

		public void ExportSelection(BrivaNo.Communication.Export.Export export) {
			if (BlockerGridView.SelectedRowsCount > 0) {
				int[] selection = BlockerGridView.GetSelectedRows();
				for (int i = 0; i < selection.Length; i++)
				{
					DataRow row   = BlockerGridView.GetDataRow(selection[i]);
					long blockerId = (long)row[BrivaNo.Communication.DataBase.MainDatabase.MainData.dataColumnBlockerID];
					// i is the row's position within the selection. The -1 is passed through
					// unchanged.
					dispatcher.ExportToExport(export,i,blockerId,-1);
				}
			}
		}

		public void ExportAll(BrivaNo.Communication.Export.Export export) {
			// The loop holds the table's row SyncRoot and walks the view, so only rows passing the
			// filter are exported, numbered from 0.
			lock (BlockerDataView.Table.Rows.SyncRoot) {
				long i = -1;
				foreach (DataRowView tmpRow in BlockerDataView)
				{
					DataRow row = tmpRow.Row;
					long blockerId = (long)row[BrivaNo.Communication.DataBase.MainDatabase.MainData.dataColumnBlockerID];
					dispatcher.ExportToExport(export,++i,blockerId,-1);
				}
			}
		}

		#endregion
	}
}
