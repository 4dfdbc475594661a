// Stand-in for DevExpress: DevExpress.XtraVerticalGrid.Rows.VGridRows; the rows of a grid or the
// child rows of a row.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraVerticalGrid.Rows
{
	public class VGridRows : IEnumerable
	{
		readonly List<BaseRow> list = new List<BaseRow>();
		VGridControl grid;
		BaseRow parent;

		internal VGridRows(VGridControl grid, BaseRow parent)
		{
			this.grid = grid;
			this.parent = parent;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public BaseRow this[int index]
		{
			get { return list[index]; }
		}

		public int Add(BaseRow row)
		{
			list.Add(row);
			row.OwnerGrid = grid;
			row.ParentRow = parent;
			row.Changed(row.Properties, RowChangeTypeEnum.Add);
			return list.Count - 1;
		}

		public void AddRange(BaseRow[] rows)
		{
			foreach (BaseRow r in rows)
				Add(r);
		}

		public void Remove(BaseRow row)
		{
			if (!list.Remove(row))
				return;
			row.Changed(row.Properties, RowChangeTypeEnum.Delete);
			row.OwnerGrid = null;
			row.ParentRow = null;
		}

		public void Clear()
		{
			while (list.Count > 0)
				Remove(list[list.Count - 1]);
		}

		public IEnumerator GetEnumerator()
		{
			return list.ToArray().GetEnumerator();
		}
	}
}
