// Stand-in for DevExpress: DevExpress.XtraGrid.Columns.GridColumn; a visible column (Visible and
// VisibleIndex >= 0) becomes a DataGridView column of its view's grid, ordered by VisibleIndex.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn : Component
	{
		string caption = "";
		string fieldName = "";
		bool visible = true;
		int visibleIndex = -1;
		int width = 75;
		ColumnSortOrder sortOrder;
		FormatInfo displayFormat = new FormatInfo();
		OptionsColumn optionsColumn = new OptionsColumn();

		internal ColumnView View;
		internal DataGridViewColumn GridColumnControl;

		public string Name { get; set; }
		public RepositoryItem ColumnEdit { get; set; }

		public string Caption
		{
			get { return caption; }
			set
			{
				caption = value ?? "";
				if (GridColumnControl != null)
					GridColumnControl.HeaderText = caption;
			}
		}

		public string FieldName
		{
			get { return fieldName; }
			set { fieldName = value ?? ""; Relayout(); }
		}

		public FormatInfo DisplayFormat
		{
			get { return displayFormat; }
		}

		public OptionsColumn OptionsColumn
		{
			get { return optionsColumn; }
		}

		public ColumnSortOrder SortOrder
		{
			get { return sortOrder; }
			set { sortOrder = value; Relayout(); }
		}

		public bool Visible
		{
			get { return visible && visibleIndex >= 0; }
			set
			{
				// As DevExpress does, a column shown on a view goes after its visible columns.
				if (View != null && !View.Initializing)
				{
					if (value != Visible)
						VisibleIndex = value ? int.MaxValue : -1;
					return;
				}
				visible = value;
				if (value && visibleIndex < 0)
					visibleIndex = View == null ? 0 : View.Columns.Count;
				Relayout();
			}
		}

		public int VisibleIndex
		{
			get { return visible ? visibleIndex : -1; }
			set
			{
				if (View != null && !View.Initializing)
					Place(value);
				else
				{
					visibleIndex = value;
					visible = value >= 0;
				}
				Relayout();
			}
		}

		public int Width
		{
			get { return GridColumnControl != null ? GridColumnControl.Width : width; }
			set
			{
				width = value;
				if (GridColumnControl != null)
					GridColumnControl.Width = value;
			}
		}

		internal DataGridViewColumn CreateGridColumn(bool editable)
		{
			DataGridViewColumn dc = ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
			dc.DataPropertyName = fieldName;
			dc.HeaderText = caption;
			dc.Name = Name ?? fieldName;
			dc.Width = width;
			dc.ReadOnly = !editable || !optionsColumn.AllowEdit || optionsColumn.ReadOnly;
			if (optionsColumn.AllowSort == DefaultBoolean.False)
				dc.SortMode = DataGridViewColumnSortMode.NotSortable;
			dc.Tag = this;
			GridColumnControl = dc;
			return dc;
		}

		public void ClearFilter()
		{
		}

		public void UnGroup()
		{
		}

		/// <summary>
		/// Puts the column at index among the view's visible columns (hides it below 0) and numbers
		/// them again from 0, as DevExpress does.
		/// </summary>
		void Place(int index)
		{
			List<GridColumn> shown = View.Columns.Cast<GridColumn>().Where(c => c != this && c.Visible).OrderBy(c => c.VisibleIndex).ToList();
			visible = index >= 0;
			visibleIndex = -1;
			if (visible)
				shown.Insert(Math.Min(index, shown.Count), this);
			for (int i = 0; i < shown.Count; i++)
				shown[i].visibleIndex = i;
		}

		internal void SetSortOrder(ColumnSortOrder order)
		{
			sortOrder = order;
		}

		void Relayout()
		{
			if (View != null)
				View.LayoutColumns();
		}
	}
}
