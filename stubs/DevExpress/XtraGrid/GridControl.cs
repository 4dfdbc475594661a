// Stand-in for DevExpress: DevExpress.XtraGrid.GridControl; a UserControl holding a DataGridView
// that shows DataSource/DataMember through the columns of MainView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraGrid
{
	public class GridControl : UserControl, ISupportInitialize, IPrintable
	{
		internal readonly DataGridView Grid = new DataGridView();
		// DevExpress's new item row: one unbound row of the grid's columns under its rows. Mono's
		// DataGridView adds rows to a bound source as soon as its own new row is entered, and
		// commits them blank; this row adds what was typed when Enter is pressed or it is left.
		internal readonly DataGridView NewRow = new NewItemRow();
		internal bool Initializing;
		internal bool Updating;
		object dataSource;
		string dataMember = "";
		BaseView mainView;
		ControlNavigator embeddedNavigator = new ControlNavigator();
		RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
		ViewRepositoryCollection viewCollection = new ViewRepositoryCollection();

		public GridControl()
		{
			Grid.Dock = DockStyle.Fill;
			Grid.AutoGenerateColumns = false;
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.BackgroundColor = SystemColors.Window;
			Grid.Click += delegate(object s, EventArgs e) { OnClick(e); if (mainView != null) mainView.RaiseClick(e); };
			Grid.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
			Grid.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); if (mainView != null) mainView.RaiseMouseDown(e); };
			Grid.CurrentCellChanged += delegate { if (View != null && !Updating) View.RaiseFocusedRowChanged(); };
			Grid.Sorted += delegate { if (View != null && !Updating) View.TakeSort(); };
			Grid.SelectionChanged += delegate { if (View != null && !Updating) View.RaiseSelectionChanged(); };
			Grid.SelectionChanged += delegate { KeepSelection(); };
			Grid.RowsRemoved += delegate { RestoreSelection(); };
			Grid.EditingControlShowing += delegate { if (View != null) View.RaiseShownEditor(); };
			Grid.Scroll += delegate(object s, ScrollEventArgs e) { if (mainView is GridView) ((GridView)mainView).RaiseScroll(e); };
			Grid.RowValidating += delegate(object s, DataGridViewCellCancelEventArgs e) { if (mainView is GridView) e.Cancel = !((GridView)mainView).RaiseBeforeLeaveRow(e.RowIndex); };
			Grid.CellFormatting += Grid_CellFormatting;
			Grid.CellBeginEdit += Grid_CellBeginEdit;
			Grid.KeyPress += Grid_KeyPress;
			Grid.Paint += delegate(object s, PaintEventArgs e) { if (mainView != null) mainView.RaiseDraw(new GraphicsCache(e.Graphics)); };
			Grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			Grid.ColumnWidthChanged += delegate(object s, DataGridViewColumnEventArgs e) { if (e.Column.Index < NewRow.Columns.Count) NewRow.Columns[e.Column.Index].Width = e.Column.Width; };
			Controls.Add(Grid);
			NewRow.Dock = DockStyle.Bottom;
			NewRow.BackgroundColor = SystemColors.Window;
			NewRow.AllowUserToAddRows = false;
			NewRow.AllowUserToDeleteRows = false;
			NewRow.ColumnHeadersVisible = false;
			NewRow.ScrollBars = ScrollBars.None;
			NewRow.Visible = false;
			NewRow.CellBeginEdit += Grid_CellBeginEdit;
			NewRow.KeyPress += Grid_KeyPress;
			NewRow.Leave += delegate { PostNewRow(); };
			((NewItemRow)NewRow).EnterPressed += delegate { PostNewRow(); };
			Controls.Add(NewRow);
		}

		class NewItemRow : DataGridView
		{
			public event EventHandler EnterPressed;

			protected override bool ProcessDialogKey(Keys keyData)
			{
				bool done = base.ProcessDialogKey(keyData);
				if (keyData == Keys.Enter && EnterPressed != null)
					EnterPressed(this, EventArgs.Empty);
				return done;
			}
		}

		/// <summary>Shows the new item row with the grid's columns, or hides it (stand-in helper).</summary>
		internal void LayoutNewRow(bool shown)
		{
			NewRow.Columns.Clear();
			NewRow.Visible = shown = shown && Grid.Columns.Count > 0;
			if (!shown)
				return;
			foreach (DataGridViewColumn c in Grid.Columns)
				NewRow.Columns.Add((DataGridViewColumn)c.Clone());
			NewRow.RowHeadersVisible = Grid.RowHeadersVisible;
			NewRow.Rows.Add();
			NewRow.Height = NewRow.Rows[0].Height + 2;
		}

		/// <summary>Adds what was typed into the new item row to the data source, and empties the row (stand-in helper).
		/// A row left empty is not added (Mono commits an empty text for a cell it only opened).</summary>
		internal void PostNewRow()
		{
			DataView view = ListBindingHelper.GetList(dataSource, dataMember) as DataView;
			// A cell's own editor posts its value when the focus leaves it for the row.
			if (NewRow.ContainsFocus)
				NewRow.Focus();
			if (NewRow.Rows.Count == 0 || !NewRow.EndEdit() || view == null)
				return;
			DataRow row = view.Table.NewRow();
			bool typed = false;
			foreach (DataGridViewCell cell in NewRow.Rows[0].Cells)
			{
				object value = cell.Value;
				if (value != null && value != DBNull.Value && !"".Equals(value) && !false.Equals(value) && view.Table.Columns.Contains(cell.OwningColumn.DataPropertyName))
				{
					row[cell.OwningColumn.DataPropertyName] = value;
					typed = true;
				}
				cell.Value = null;
			}
			if (typed)
				view.Table.Rows.Add(row);
		}

		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; Relayout(); }
		}

		public string DataMember
		{
			get { return dataMember; }
			set { dataMember = value ?? ""; Relayout(); }
		}

		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				mainView = value;
				if (value != null)
					value.GridControl = this;
				Relayout();
			}
		}

		public ControlNavigator EmbeddedNavigator
		{
			get { return embeddedNavigator; }
		}

		public object MenuManager { get; set; }

		public RepositoryItemCollection RepositoryItems
		{
			get { return repositoryItems; }
		}

		public ViewRepositoryCollection ViewCollection
		{
			get { return viewCollection; }
		}

		ColumnView View
		{
			get { return mainView as ColumnView; }
		}

		// DevExpress keeps the other selected rows when a row leaves the data source and does not select
		// the row that takes the focus; DataGridView selects only that row. The selection is kept while
		// the grid shows the source's rows, and given back after a removal.
		readonly List<object> selected = new List<object>();

		static object Item(object o)
		{
			return o is System.Data.DataRowView ? ((System.Data.DataRowView)o).Row : o;
		}

		void KeepSelection()
		{
			System.Collections.IList list = Grid.DataSource == null ? null : ListBindingHelper.GetList(Grid.DataSource, Grid.DataMember) as System.Collections.IList;
			if (list == null || list.Count != Grid.Rows.Count)
				return;
			selected.Clear();
			foreach (DataGridViewRow r in Grid.SelectedRows)
				selected.Add(Item(r.DataBoundItem));
		}

		void RestoreSelection()
		{
			if (!Grid.MultiSelect)
				return;
			List<object> keep = new List<object>(selected);
			Grid.ClearSelection();
			foreach (DataGridViewRow r in Grid.Rows)
				if (keep.Contains(Item(r.DataBoundItem)))
					r.Selected = true;
		}

		// A DataMember that the source does not have yet shows nothing.
		internal void BindData()
		{
			try
			{
				if (Grid.DataSource != dataSource)
					Grid.DataSource = dataSource;
				if (Grid.DataMember != dataMember)
					Grid.DataMember = dataMember;
				WatchTable();
			}
			catch (ArgumentException)
			{
			}
		}

		// DevExpress closes the editor of a row that leaves the data source; Mono's DataGridView leaves
		// it shown and loses the rows that follow, so the edit is cancelled before the table's rows go.
		System.Data.DataTable watched;

		void WatchTable()
		{
			System.Data.DataView view = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as System.Data.DataView;
			System.Data.DataTable table = view != null ? view.Table : null;
			if (table == watched)
				return;
			if (watched != null)
			{
				watched.TableClearing -= Table_Clearing;
				watched.RowDeleting -= Table_RowDeleting;
			}
			watched = table;
			if (table != null)
			{
				table.TableClearing += Table_Clearing;
				table.RowDeleting += Table_RowDeleting;
			}
		}

		void Table_Clearing(object sender, System.Data.DataTableClearEventArgs e)
		{
			if (Grid.IsCurrentCellInEditMode)
				Grid.CancelEdit();
		}

		void Table_RowDeleting(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if (Grid.IsCurrentCellInEditMode && Item(Grid.CurrentRow.DataBoundItem) == e.Row)
				Grid.CancelEdit();
		}

		void Relayout()
		{
			if (Initializing)
				return;
			if (mainView != null)
				mainView.LayoutColumns();
			else
				BindData();
		}

		// Values are shown through the column's repository item and display format; format
		// conditions colour the matching rows or cells.
		void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			GridColumn c = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
			if (c == null || e.RowIndex < 0)
				return;
			if (c.ColumnEdit != null && !(c.ColumnEdit is RepositoryItemCheckEdit))
			{
				e.Value = c.ColumnEdit.GetDisplayText(e.Value);
				e.FormattingApplied = true;
			}
			else if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString) && e.Value is IFormattable)
			{
				e.Value = ((IFormattable)e.Value).ToString(c.DisplayFormat.FormatString, null);
				e.FormattingApplied = true;
			}
			if (View == null)
				return;
			foreach (StyleFormatCondition f in View.FormatConditions)
			{
				if (f.Column == null || (!f.ApplyToRow && f.Column != c) || f.Condition != FormatConditionEnum.Equal)
					continue;
				object v = View.GetRowCellValue(e.RowIndex, f.Column);
				if (v != null && f.Value1 != null && v.ToString() == f.Value1.ToString())
				{
					e.CellStyle.BackColor = f.Appearance.BackColor;
					e.CellStyle.ForeColor = f.Appearance.ForeColor;
				}
			}
		}

		// Repository items other than check boxes edit through their own editor control.
		void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridView grid = (DataGridView)sender;
			GridColumn c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
			// The column's options can change after its grid column was made.
			if (c != null && (!c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly))
			{
				e.Cancel = true;
				return;
			}
			if (c == null || c.ColumnEdit == null || c.ColumnEdit is RepositoryItemCheckEdit || View == null)
				return;
			e.Cancel = true;
			DataGridViewCell cell = grid[e.ColumnIndex, e.RowIndex];
			BaseEdit editor = null;
			editor = CellEditor.Show(grid, e.ColumnIndex, e.RowIndex, c.ColumnEdit, cell.Value, delegate(object value)
			{
				// As in DevExpress, a value the user did not change is not posted.
				if (editor.IsModified)
					cell.Value = value ?? DBNull.Value;
				return true;
			});
			View.RaiseShownEditor();
		}

		// The key that opened a cell's own editor reaches the grid after it: it is typed into the editor, as in DevExpress.
		static void Grid_KeyPress(object sender, KeyPressEventArgs e)
		{
			foreach (BaseEdit editor in ((Control)sender).Controls.OfType<BaseEdit>())
			{
				TextBox box = editor.Controls.OfType<TextBox>().FirstOrDefault(b => b.Focused && !b.ReadOnly);
				if (box != null && !char.IsControl(e.KeyChar))
				{
					box.SelectedText = e.KeyChar.ToString();
					e.Handled = true;
				}
			}
		}

		public void ExportToHtml(string fileName)
		{
			Export(fileName, ExportFormat.Html);
		}

		public void ExportToExcel(string fileName)
		{
			Export(fileName, ExportFormat.Excel);
		}

		public void ExportToText(string fileName)
		{
			Export(fileName, ExportFormat.Text);
		}

		public void ExportToCsv(string fileName)
		{
			Export(fileName, ExportFormat.Csv);
		}

		public void ExportToXml(string fileName)
		{
			Export(fileName, ExportFormat.Xml);
		}

		// The shown columns and rows are written as their shown texts.
		void Export(string fileName, ExportFormat format)
		{
			List<string> header = new List<string>();
			List<string[]> rows = new List<string[]>();
			foreach (DataGridViewColumn c in Grid.Columns)
				if (c.Visible)
					header.Add(c.HeaderText);
			foreach (DataGridViewRow r in Grid.Rows)
			{
				if (r.IsNewRow)
					continue;
				List<string> cells = new List<string>();
				foreach (DataGridViewCell cell in r.Cells)
					if (cell.OwningColumn.Visible)
						cells.Add(Convert.ToString(cell.FormattedValue));
				rows.Add(cells.ToArray());
			}
			ExportWriter.Write(fileName, format, header.ToArray(), rows);
		}

		// Printing, as DevExpress's grid is printable: the shown columns' captions head every page
		// ("DetailHeader"), the shown rows follow ("Detail"), each cell its shown text at the column's width.
		UserControl IPrintable.PropertyEditorControl
		{
			get { return null; }
		}

		void IPrintable.AcceptChanges() {}
		void IPrintable.RejectChanges() {}
		void IPrintable.ShowHelp() {}
		bool IPrintable.HasPropertyEditor() { return false; }
		bool IPrintable.SupportsHelp() { return false; }
		void IPrintable.Initialize(IPrintingSystem ps, ILink link) {}
		void IPrintable.Finalize(IPrintingSystem ps, ILink link) {}

		void IPrintable.CreateArea(string areaName, IBrickGraphics graph)
		{
			float y = 0, height = Grid.RowTemplate.Height;
			foreach (DataGridViewRow r in areaName == "DetailHeader" ? new DataGridViewRow[] { null } : areaName == "Detail" ? (IEnumerable<DataGridViewRow>)Grid.Rows.Cast<DataGridViewRow>() : new DataGridViewRow[0])
			{
				if (r != null && r.IsNewRow)
					continue;
				float x = 0;
				foreach (DataGridViewColumn c in Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex))
				{
					TextBrick brick = new TextBrick();
					brick.Text = r == null ? c.HeaderText : Convert.ToString(r.Cells[c.Index].FormattedValue);
					brick.BackColor = r == null ? Color.Gainsboro : Color.White;
					graph.DrawBrick(brick, new RectangleF(x, y, c.Width, height));
					x += c.Width;
				}
				y += height;
			}
		}

		public void BeginInit()
		{
			Initializing = true;
		}

		public void EndInit()
		{
			Initializing = false;
			Relayout();
		}
	}
}
