// Stand-in for DevExpress: DevExpress.XtraTreeList.Columns.TreeListColumn; a column with
// VisibleIndex >= 0 is shown by its TreeList, ordered by VisibleIndex.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		string caption = "";
		string fieldName = "";
		int visibleIndex = -1;
		int width = 75;
		SortOrder sortOrder;
		FormatInfo format = new FormatInfo();
		TreeListOptionsColumn optionsColumn = new TreeListOptionsColumn();

		internal TreeList TreeList;
		internal DataGridViewColumn GridColumnControl;

		public string Name { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public int MinWidth { get; set; }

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

		public FormatInfo Format
		{
			get { return format; }
		}

		public TreeListOptionsColumn OptionsColumn
		{
			get { return optionsColumn; }
		}

		public SortOrder SortOrder
		{
			get { return sortOrder; }
			set { sortOrder = value; Relayout(); }
		}

		public bool Visible
		{
			get { return visibleIndex >= 0; }
			set { VisibleIndex = value ? (visibleIndex >= 0 ? visibleIndex : 0) : -1; }
		}

		public int VisibleIndex
		{
			get { return visibleIndex; }
			set { visibleIndex = value < 0 ? -1 : value; Relayout(); }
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

		public int VisibleWidth
		{
			get { return visibleIndex >= 0 ? Width : 0; }
		}

		public int AbsoluteIndex
		{
			get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); }
		}

		void Relayout()
		{
			if (TreeList != null)
				TreeList.RefreshColumns();
		}
	}
}
