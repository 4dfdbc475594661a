/*
 * Shows operator accounts from an OperatorView in a grid with an icon column and a name column.
 * Deleting selected rows asks the server to remove each account through Dispatcher.DeleteUser and
 * drops the row locally only on success. Double-clicking opens the properties window for the
 * focused operator. Both paths read the ID from MainData.dataColumnOperatorID.
 */
namespace BrivaNo.Communication.Functions.Operators
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using BrivaNo.Communication.DataBase;
	using BrivaNo.Communication.PositionLoader;
	using DevExpress.XtraGrid.Columns;
	using BrivaNo.Communication.Functions.Blockers;
	using DevExpress.Utils;
	using static BrivaNo.Communication.DataBase.MainDatabase;

	public class OperatorGrid : LoadXtraUserControl {
		private OperatorView dataView;
		private LoadGridControl gridControl;
		private LoadDataGrid gridView;
		private GridColumn colName;
		private GridColumn gridColumnIcon;
		private MainIconImageComboBox repositoryItemImageComboBox;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OperatorGrid() {
			InitializeComponent();
            // Replaces the designer's combo items with one item using fixed image indexes; the
            // shared icon list is assigned below as both small and large images.
            repositoryItemImageComboBox.Items.Clear();
            repositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("",33,34)});
			BlockerGrid.InitDataGridView(gridControl,gridView);
			repositoryItemImageComboBox.SmallImages = MainData.mainRuleImageIcons;
			repositoryItemImageComboBox.LargeImages = MainData.mainRuleImageIcons;
		}
		/// <summary>
		/// Handles the selection one row at a time. Each pass either removes the first selected row
		/// after the server confirms deletion or unselects it when refused. The selection therefore
		/// shrinks every iteration and the loop ends.
		/// </summary>
		public void DeleteSelection()
		{
			while(this.gridView.SelectedRowsCount>0)
			{
				int[] s = this.gridView.GetSelectedRows();
				DataRow r = this.gridView.GetDataRow(s[0]);
				long id = (long)r[MainData.dataColumnOperatorID];
				if(Dispatcher.DeleteUser(id)) {
					try {
						this.dataView.Table.Rows.Remove(r);
				    } 
					catch(Exception my_e) {
						Logger.DoNothing(my_e);
					}
				}
				else {
					// Unselecting a refused row keeps the loop from retrying it.
					gridView.UnselectRow(s[0]);
				}
			}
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
		private void InitializeComponent() {
			this.dataView = new BrivaNo.Communication.DataBase.OperatorView();
			this.gridControl = new BrivaNo.Communication.PositionLoader.LoadGridControl();
			this.gridView = new BrivaNo.Communication.PositionLoader.LoadDataGrid();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnIcon = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemImageComboBox = new BrivaNo.Communication.DataBase.MainIconImageComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.dataView;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.EmbeddedNavigator.Name = "";
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												this.repositoryItemImageComboBox});
			this.gridControl.Size = new System.Drawing.Size(520, 376);
			this.gridControl.TabIndex = 0;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										this.gridView});
			this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                                                                            this.colName,
                                                                                            this.gridColumnIcon});
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsView.ShowColumnHeaders = false;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.Visible = true;
			this.colName.VisibleIndex = 1;
			this.colName.Width=498;
			// 
			// gridColumnIcon
			// 
			this.gridColumnIcon.Caption = "Icon";
			this.gridColumnIcon.ColumnEdit = this.repositoryItemImageComboBox;
			this.gridColumnIcon.FieldName = "Icon";
			this.gridColumnIcon.Name = "gridColumnIcon";
			this.gridColumnIcon.OptionsColumn.AllowEdit = false;
			this.gridColumnIcon.OptionsColumn.AllowFocus = false;
			this.gridColumnIcon.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnIcon.OptionsColumn.AllowIncrementalSearch = false;
			this.gridColumnIcon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnIcon.OptionsColumn.AllowMove = false;
			this.gridColumnIcon.OptionsColumn.AllowSize = false;
			this.gridColumnIcon.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnIcon.OptionsColumn.ReadOnly = true;
			this.gridColumnIcon.OptionsColumn.ShowCaption = false;
			this.gridColumnIcon.OptionsColumn.ShowInCustomizationForm = false;
			this.gridColumnIcon.Visible = true;
			this.gridColumnIcon.VisibleIndex = 0;
			this.gridColumnIcon.Width = 20;
			// 
			// repositoryItemImageComboBox
			// 
			this.repositoryItemImageComboBox.AutoHeight = false;
			this.repositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down)});
			this.repositoryItemImageComboBox.Name = "repositoryItemImageComboBox";
			// 
			// OperatorGrid
			// 
			this.Controls.Add(this.gridControl);
			this.Name = "OperatorGrid";
			this.Size = new System.Drawing.Size(520, 376);
			((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void gridControl_DoubleClick(object sender, EventArgs e) {
			try {
				// Uses the focused row, not the clicked point. Failures reading it, such as when
				// no data row is focused, are passed to Logger.DoNothing and ignored.
				DataRow row = this.gridView.GetDataRow(this.gridView.FocusedRowHandle);
				long id = (long)row[MainData.dataColumnOperatorID];
				Main_Begin.AddPropertiesWindow(id,Types.Operator);
			}
			catch(Exception my_e)
			{
				Logger.DoNothing(my_e);
			}
		}
	}
}
