// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.ColumnView; lays its columns out on the
// grid's DataGridView. A row handle is the index of a shown DataGridView row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	public class ColumnView : BaseView
	{
		public const int InvalidRowHandle = int.MinValue;

		GridColumnCollection columns;
		StyleFormatConditionCollection formatConditions = new StyleFormatConditionCollection();
		int lastFocused = InvalidRowHandle;

		public ColumnView()
		{
			columns = new GridColumnCollection(this);
		}

		public GridColumnCollection Columns
		{
			get { return columns; }
		}

		public StyleFormatConditionCollection FormatConditions
		{
			get { return formatConditions; }
		}

		public int FocusedRowHandle
		{
			get { return Grid != null && Grid.CurrentCell != null ? Grid.CurrentCell.RowIndex : InvalidRowHandle; }
			set
			{
				if (Grid != null && value >= 0 && value < Grid.Rows.Count)
					Grid.CurrentCell = Grid.Rows[value].Cells.Count > 0 ? Grid.Rows[value].Cells[0] : null;
			}
		}

		public bool IsFirstRow
		{
			get { return FocusedRowHandle == 0; }
		}

		public int RowCount
		{
			get { return Grid == null ? 0 : Grid.Rows.Count - (Grid.AllowUserToAddRows ? 1 : 0); }
		}

		public int SelectedRowsCount
		{
			get { return GetSelectedRows().Length; }
		}

		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event SelectionChangedEventHandler SelectionChanged;
		public event EventHandler ShownEditor;

		public object GetRow(int rowHandle)
		{
			return IsValid(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null;
		}

		public DataRow GetDataRow(int rowHandle)
		{
			DataRowView r = GetRow(rowHandle) as DataRowView;
			return r == null ? null : r.Row;
		}

		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			DataRow r = GetDataRow(rowHandle);
			return r != null && r.Table.Columns.Contains(fieldName) ? r[fieldName] : null;
		}

		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			return GetRowCellValue(rowHandle, column.FieldName);
		}

		public int GetRowHandle(int dataSourceIndex)
		{
			return dataSourceIndex;
		}

		public int[] GetSelectedRows()
		{
			List<int> rows = new List<int>();
			if (Grid != null)
				foreach (DataGridViewRow r in Grid.SelectedRows)
					rows.Add(r.Index);
			if (rows.Count == 0 && FocusedRowHandle >= 0 && FocusedRowHandle != unselectedFocus && (Grid == null || !Grid.MultiSelect))
				rows.Add(FocusedRowHandle);
			rows.Sort();
			return rows.ToArray();
		}

		public object GetFocusedValue()
		{
			return Grid != null && Grid.CurrentCell != null ? Grid.CurrentCell.Value : null;
		}

		public void SelectAll()
		{
			if (Grid != null)
				Grid.SelectAll();
		}

		/// <summary>The focused row that UnselectRow took out of the selection; it counts as selected no more.</summary>
		int unselectedFocus = InvalidRowHandle;

		public void UnselectRow(int rowHandle)
		{
			if (IsValid(rowHandle))
				Grid.Rows[rowHandle].Selected = false;
			if (rowHandle == FocusedRowHandle)
				unselectedFocus = rowHandle;
		}

		public void ValidateEditor()
		{
			if (Grid != null)
				Grid.EndEdit();
		}

		// The layout is one line per column: name, visible index and width, tab-separated.
		public void SaveLayoutToStream(Stream stream)
		{
			StreamWriter w = new StreamWriter(stream);
			foreach (GridColumn c in columns)
				w.WriteLine(c.Name + "\t" + c.VisibleIndex + "\t" + c.Width);
			w.Flush();
		}

		public void RestoreLayoutFromStream(Stream stream)
		{
			StreamReader r = new StreamReader(stream);
			string line;
			// The saved indexes are taken as they stand, all at once.
			BeginInit();
			while ((line = r.ReadLine()) != null)
			{
				string[] f = line.Split('\t');
				int index, width;
				if (f.Length < 3 || !int.TryParse(f[1], out index) || !int.TryParse(f[2], out width))
					continue;
				foreach (GridColumn c in columns)
					if (c.Name == f[0])
					{
						c.VisibleIndex = index;
						c.Width = width;
					}
			}
			EndInit();
		}

		internal bool IsValid(int rowHandle)
		{
			return Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count;
		}

		internal virtual bool Editable
		{
			get { return true; }
		}

		internal virtual bool NewItemRow
		{
			get { return false; }
		}

		internal override void LayoutColumns()
		{
			DataGridView g = Grid;
			if (g == null || Initializing || GridControl.Initializing)
				return;
			GridControl.Updating = true;
			g.AutoGenerateColumns = columns.Count == 0;
			if (columns.Count > 0)
			{
				g.Columns.Clear();
				List<GridColumn> shown = new List<GridColumn>();
				foreach (GridColumn c in columns)
				{
					c.GridColumnControl = null;
					if (c.Visible)
						shown.Add(c);
				}
				// A stable sort on VisibleIndex keeps the collection order among equal indexes.
				for (int i = 1; i < shown.Count; i++)
					for (int j = i; j > 0 && shown[j - 1].VisibleIndex > shown[j].VisibleIndex; j--)
					{
						GridColumn t = shown[j];
						shown[j] = shown[j - 1];
						shown[j - 1] = t;
					}
				foreach (GridColumn c in shown)
					g.Columns.Add(c.CreateGridColumn(Editable));
				// The columns share the view's width in proportion to their widths, as DevExpress's do by default (ColumnAutoWidth).
				foreach (DataGridViewColumn dc in g.Columns)
				{
					dc.FillWeight = Math.Max(1, dc.Width);
					dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				}
			}
			GridControl.BindData();
			GridControl.LayoutNewRow(NewItemRow);
			bool sorted = false;
			foreach (GridColumn c in columns)
				if (c.SortOrder != ColumnSortOrder.None && c.GridColumnControl != null && g.DataSource != null)
				{
					try
					{
						g.Sort(c.GridColumnControl, c.SortOrder == ColumnSortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
					}
					catch (InvalidOperationException)
					{
					}
					sorted = true;
					break;
				}
			// With no column sorted, the rows go back to the data source's order (a header click may have sorted them).
			IBindingList list = g.DataSource == null || g.BindingContext == null ? null : ((CurrencyManager)g.BindingContext[g.DataSource, g.DataMember]).List as IBindingList;
			if (!sorted && list != null && list.SupportsSorting && list.IsSorted)
				list.RemoveSort();
			GridControl.Updating = false;
			RaiseFocusedRowChanged();
		}

		/// <summary>A header click sorts by its column alone, as DevExpress's does.</summary>
		internal void TakeSort()
		{
			DataGridView g = Grid;
			foreach (GridColumn c in columns)
				c.SetSortOrder(g.SortedColumn == null || c.GridColumnControl != g.SortedColumn ? ColumnSortOrder.None
					: g.SortOrder == SortOrder.Descending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending);
		}

		internal void RaiseFocusedRowChanged()
		{
			int focused = FocusedRowHandle;
			if (focused == lastFocused)
				return;
			FocusedRowChangedEventArgs e = new FocusedRowChangedEventArgs(lastFocused, focused);
			lastFocused = focused;
			if (FocusedRowChanged != null)
				FocusedRowChanged(this, e);
		}

		internal void RaiseSelectionChanged()
		{
			if (SelectionChanged != null)
				SelectionChanged(this, new SelectionChangedEventArgs());
		}

		internal void RaiseShownEditor()
		{
			if (ShownEditor != null)
				ShownEditor(this, EventArgs.Empty);
		}
	}
}
