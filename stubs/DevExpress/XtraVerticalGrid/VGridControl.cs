// Stand-in for DevExpress: DevExpress.XtraVerticalGrid.VGridControl; a UserControl holding a
// DataGridView with a caption column and one value column per shown record (the first record of
// DataSource/DataMember, every record in MultiRecordView, or the rows' own values when unbound).
// A value is edited in the editor of the row's repository item laid over the cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
	public class VGridControl : UserControl, ISupportInitialize
	{
		readonly DataGridView grid = new DataGridView();
		readonly VGridRows rows;
		readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
		readonly ToolTip errorTip = new ToolTip();
		object dataSource;
		string dataMember = "";
		IList list;
		IBindingList boundList;
		PropertyDescriptorCollection properties;
		BaseRow focusedRow;
		BaseEdit activeEditor;
		int rowHeaderWidth = 100;
		int recordWidth = 100;
		bool initializing;
		bool refreshPending;
		bool updating;

		public VGridControl()
		{
			rows = new VGridRows(this, null);
			Appearance = new VGridAppearanceCollection();
			OptionsBehavior = new VGridOptionsBehavior();
			OptionsView = new VGridOptionsView();
			LayoutStyle = LayoutViewStyle.SingleRecordView;
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.RowHeadersVisible = false;
			grid.ColumnHeadersVisible = false;
			grid.MultiSelect = false;
			grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			grid.BackgroundColor = SystemColors.Window;
			grid.CellClick += Grid_CellClick;
			grid.CurrentCellChanged += delegate { if (!updating) FocusChanged(); };
			grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			// The grid and its in-place editor are one control: it has the focus while either has it.
			Enter += delegate(object s, EventArgs e) { OnGotFocus(e); };
			Leave += delegate(object s, EventArgs e) { OnLostFocus(e); };
			grid.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); };
			Controls.Add(grid);
		}

		public VGridAppearanceCollection Appearance { get; private set; }
		public VGridOptionsBehavior OptionsBehavior { get; private set; }
		public VGridOptionsView OptionsView { get; private set; }
		public BorderStyles BorderStyle { get; set; }
		public LayoutViewStyle LayoutStyle { get; set; }
		public TreeButtonStyle TreeButtonStyle { get; set; }
		public int RowHeaderWidthChangeStep { get; set; }

		public VGridRows Rows
		{
			get { return rows; }
		}

		public RepositoryItemCollection RepositoryItems
		{
			get { return repositoryItems; }
		}

		public BaseRow FocusedRow
		{
			get { return focusedRow; }
		}

		public BaseEdit ActiveEditor
		{
			get { return activeEditor; }
		}

		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; Bind(); }
		}

		public string DataMember
		{
			get { return dataMember; }
			set { dataMember = value ?? ""; Bind(); }
		}

		public int RowHeaderWidth
		{
			get { return rowHeaderWidth; }
			set { rowHeaderWidth = value; RefreshView(); }
		}

		public int RecordWidth
		{
			get { return recordWidth; }
			set { recordWidth = value; RefreshView(); }
		}

		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event BaseContainerValidateEditorEventHandler ValidatingEditor;

		// The stand-in keeps no saved layout, so there are no defaults to go back to.
		public void LoadDefaults()
		{
		}

		public void CloseEditor()
		{
			if (activeEditor != null)
				grid.Focus();
		}

		protected virtual void OnRowChanged(BaseRow row, VGridRows rows, RowProperties prop, RowChangeTypeEnum changeType)
		{
			RefreshView();
		}

		internal void RaiseRowChanged(BaseRow row, RowProperties prop, RowChangeTypeEnum changeType)
		{
			OnRowChanged(row, row.ParentRow == null ? rows : row.ParentRow.ChildRows, prop, changeType);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			refreshPending = false;
			// A data member that its data set only got after EndInit (its own EndInit came later) is found now.
			if (list == null && dataSource != null)
				Bind();
			RefreshView();
		}

		void Bind()
		{
			if (initializing)
				return;
			if (boundList != null)
				boundList.ListChanged -= List_ListChanged;
			try
			{
				list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;
			}
			catch (ArgumentException)
			{
				list = null;
			}
			boundList = list as IBindingList;
			if (boundList != null)
				boundList.ListChanged += List_ListChanged;
			properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
			RefreshView();
		}

		void List_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Columns added to or taken from a bound table after binding.
			if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
				properties = ListBindingHelper.GetListItemProperties(list);
			if (activeEditor == null)
				RefreshView();
		}

		object GetValue(BaseRow row, int record)
		{
			PropertyDescriptor pd = properties == null ? null : properties[row.Properties.FieldName];
			if (pd == null)
				return row.Properties.Value;
			return record < list.Count ? pd.GetValue(list[record]) : null;
		}

		void SetValue(BaseRow row, int record, object value)
		{
			PropertyDescriptor pd = properties == null ? null : properties[row.Properties.FieldName];
			if (pd == null)
			{
				row.Properties.Value = value;
				return;
			}
			if (record >= list.Count)
				return;
			if (value is string && pd.PropertyType != typeof(string))
				value = TypeDescriptor.GetConverter(pd.PropertyType).ConvertFromString((string)value);
			pd.SetValue(list[record], value ?? DBNull.Value);
			IEditableObject edit = list[record] as IEditableObject;
			if (edit != null)
				edit.EndEdit();
		}

		// True when a typed value converts to the type of the row's field, as SetValue stores it.
		bool Converts(BaseRow row, object value)
		{
			PropertyDescriptor pd = properties == null ? null : properties[row.Properties.FieldName];
			return pd == null || !(value is string) || pd.PropertyType == typeof(string) || TypeDescriptor.GetConverter(pd.PropertyType).IsValid(value);
		}

		// Rebuilds the rows later on the control's thread.
		void RefreshView()
		{
			if (initializing || refreshPending || !IsHandleCreated)
				return;
			refreshPending = true;
			BeginInvoke(new MethodInvoker(Rebuild));
		}

		void Rebuild()
		{
			refreshPending = false;
			// While an editor is open the rows keep their places; they show their values and state now.
			if (activeEditor != null)
			{
				foreach (DataGridViewRow r in grid.Rows)
				{
					BaseRow row = (BaseRow)r.Tag;
					if (row is CategoryRow)
						continue;
					for (int i = 1; i < r.Cells.Count; i++)
						r.Cells[i].Value = DisplayText(row, GetValue(row, i - 1));
					r.DefaultCellStyle.ForeColor = row is EditorRow && !((EditorRow)row).Enabled ? SystemColors.GrayText : Color.Empty;
				}
				// Mono repaints no row for a changed style.
				grid.Invalidate();
				return;
			}
			updating = true;
			int records = list == null ? 1 : LayoutStyle == LayoutViewStyle.MultiRecordView ? list.Count : Math.Min(1, list.Count);
			grid.Rows.Clear();
			grid.Columns.Clear();
			grid.Columns.Add("Caption", "");
			grid.Columns[0].Width = rowHeaderWidth;
			grid.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
			for (int i = 0; i < records; i++)
			{
				grid.Columns.Add("Record" + i, "");
				grid.Columns[i + 1].Width = recordWidth;
				if (records == 1)
					grid.Columns[i + 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			}
			// In a single record view the header and value widths are proportions of the grid's width.
			if (LayoutStyle == LayoutViewStyle.SingleRecordView && records == 1)
			{
				grid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				grid.Columns[0].FillWeight = Math.Max(1, rowHeaderWidth);
				grid.Columns[1].FillWeight = Math.Max(1, recordWidth);
			}
			foreach (DataGridViewColumn c in grid.Columns)
				c.SortMode = DataGridViewColumnSortMode.NotSortable;
			List<DataGridViewRow> shown = new List<DataGridViewRow>();
			AddRows(rows, 0, records, shown);
			grid.Rows.AddRange(shown.ToArray());
			grid.CurrentCell = null;
			foreach (DataGridViewRow r in grid.Rows)
				if (r.Tag == focusedRow)
					grid.CurrentCell = r.Cells[Math.Min(1, records)];
			updating = false;
		}

		void AddRows(VGridRows list, int level, int records, List<DataGridViewRow> shown)
		{
			foreach (BaseRow row in list)
			{
				if (!row.Visible)
					continue;
				DataGridViewRow r = new DataGridViewRow();
				r.CreateCells(grid);
				r.Tag = row;
				// Lower than the grid's own rows, Mono's cells show no text.
				if (row.Height > 0)
					r.Height = Math.Max(row.Height, grid.RowTemplate.Height);
				r.Cells[0].Value = (row is CategoryRow ? (row.Expanded ? "- " : "+ ") : "") + row.Properties.Caption;
				r.Cells[0].Style.Padding = new Padding(level * 12, 0, 0, 0);
				if (row is CategoryRow)
				{
					r.DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
					r.DefaultCellStyle.BackColor = SystemColors.ControlLight;
				}
				else
				{
					for (int i = 0; i < records; i++)
						r.Cells[i + 1].Value = DisplayText(row, GetValue(row, i));
					if (row is EditorRow && !((EditorRow)row).Enabled)
						r.DefaultCellStyle.ForeColor = SystemColors.GrayText;
				}
				shown.Add(r);
				if (row.Expanded)
					AddRows(row.ChildRows, level + 1, records, shown);
			}
		}

		static string DisplayText(BaseRow row, object value)
		{
			if (row.Properties.RowEdit != null)
				return row.Properties.RowEdit.GetDisplayText(value);
			if (!string.IsNullOrEmpty(row.Properties.Format.FormatString) && value is IFormattable)
				return ((IFormattable)value).ToString(row.Properties.Format.FormatString, null);
			return value == null || value is DBNull ? "" : value.ToString();
		}

		void FocusChanged()
		{
			BaseRow row = grid.CurrentRow == null ? null : (BaseRow)grid.CurrentRow.Tag;
			if (row == focusedRow)
				return;
			BaseRow old = focusedRow;
			focusedRow = row;
			if (FocusedRowChanged != null)
				FocusedRowChanged(this, new FocusedRowChangedEventArgs(row, old));
		}

		void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
				return;
			BaseRow row = (BaseRow)grid.Rows[e.RowIndex].Tag;
			if (row is CategoryRow)
			{
				row.Expanded = !row.Expanded;
				return;
			}
			int record = e.ColumnIndex - 1;
			if (record < 0 || activeEditor != null || !OptionsBehavior.Editable || row.Properties.ReadOnly || !row.OptionsRow.AllowFocus || (row is EditorRow && !((EditorRow)row).Enabled))
				return;
			// As in DevExpress, a row without an editor of its own edits a date in a date editor.
			RepositoryItem item = row.Properties.RowEdit ?? (GetValue(row, record) is DateTime ? (RepositoryItem)new RepositoryItemDateEdit() : new RepositoryItemTextEdit());
			activeEditor = CellEditor.Show(grid, e.ColumnIndex, e.RowIndex, item, GetValue(row, record), delegate(object value)
			{
				// As in DevExpress, a value the user did not change is not posted: what a popup's
				// handler wrote into the row stays.
				if (!activeEditor.IsModified)
				{
					activeEditor = null;
					RefreshView();
					return true;
				}
				BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(value);
				args.Valid = true;
				if (ValidatingEditor != null)
					ValidatingEditor(this, args);
				// As in DevExpress, a value that doesn't convert to the field's type is refused.
				if (args.Valid && !Converts(row, args.Value))
				{
					args.Valid = false;
					args.ErrorText = Localizer.Active.GetLocalizedString(StringId.InvalidValueText);
				}
				grid.Rows[e.RowIndex].ErrorText = args.Valid ? "" : args.ErrorText;
				if (!args.Valid)
				{
					errorTip.Show(args.ErrorText, activeEditor, 0, activeEditor.Height);
					return false;
				}
				activeEditor = null;
				SetValue(row, record, args.Value);
				// Shown at once: the rebuild waits while the editor of the next clicked cell is open.
				grid[e.ColumnIndex, e.RowIndex].Value = DisplayText(row, GetValue(row, record));
				RefreshView();
				return true;
			});
			// As in DevExpress, Escape closes the editor with the old value.
			activeEditor.KeyDown += delegate(object s, KeyEventArgs k) { if (k.KeyCode == Keys.Escape) { activeEditor.IsModified = false; grid.Focus(); } };
			activeEditor.Disposed += delegate { errorTip.Hide(grid); };
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			Bind();
		}
	}
}
