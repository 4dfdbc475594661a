// Stand-in for DevExpress: DevExpress.XtraVerticalGrid.Rows.BaseRow; a row of a VGridControl with
// its child rows.
namespace DevExpress.XtraVerticalGrid.Rows
{
	public class BaseRow
	{
		bool visible = true;
		bool expanded = true;
		int height;

		public BaseRow()
		{
			ChildRows = new VGridRows(null, this);
			OptionsRow = new VGridOptionsRow();
			Properties = new RowProperties(this);
		}

		public VGridRows ChildRows { get; private set; }
		public VGridOptionsRow OptionsRow { get; private set; }
		public RowProperties Properties { get; private set; }
		public string Description { get; set; }
		public string Name { get; set; }
		public BaseRow ParentRow { get; internal set; }
		internal VGridControl OwnerGrid;

		public VGridControl Grid
		{
			get { return OwnerGrid != null ? OwnerGrid : ParentRow == null ? null : ParentRow.Grid; }
		}

		public int Height
		{
			get { return height; }
			set { height = value; Changed(Properties, RowChangeTypeEnum.Height); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Changed(Properties, RowChangeTypeEnum.Visible); }
		}

		public bool Expanded
		{
			get { return expanded; }
			set { expanded = value; Changed(Properties, RowChangeTypeEnum.Expanded); }
		}

		internal void Changed(RowProperties properties, RowChangeTypeEnum type)
		{
			if (Grid != null)
				Grid.RaiseRowChanged(this, properties, type);
		}
	}
}
