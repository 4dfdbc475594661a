// Stand-in for DevExpress: ColumnView.Columns; adding or removing a column re-lays the view's grid.
using System.Collections;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
	public class GridColumnCollection : CollectionBase
	{
		ColumnView view;

		public GridColumnCollection(ColumnView view)
		{
			this.view = view;
		}

		public GridColumn this[int index]
		{
			get { return (GridColumn)List[index]; }
		}

		public GridColumn this[string fieldName]
		{
			get
			{
				foreach (GridColumn c in List)
					if (c.FieldName == fieldName)
						return c;
				return null;
			}
		}

		public void Add(GridColumn column)
		{
			List.Add(column);
		}

		public void AddRange(GridColumn[] columns)
		{
			foreach (GridColumn c in columns)
				List.Add(c);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((GridColumn)value).View = view;
			view.LayoutColumns();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((GridColumn)value).View = null;
			view.LayoutColumns();
		}

		protected override void OnClearComplete()
		{
			view.LayoutColumns();
		}
	}
}
