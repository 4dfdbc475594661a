// Stand-in for DevExpress: DevExpress.XtraVerticalGrid.Rows.RowProperties; the caption, bound field,
// editor and (unbound) value of a row. Changes are shown by the row's grid.
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
	public class RowProperties
	{
		string caption = "";
		string fieldName = "";
		object value;
		RepositoryItem rowEdit;
		FormatInfo format = new FormatInfo();
		BaseRow row;

		internal RowProperties(BaseRow row)
		{
			this.row = row;
		}

		public string Caption
		{
			get { return caption; }
			set { caption = value ?? ""; row.Changed(this, RowChangeTypeEnum.Caption); }
		}

		public string FieldName
		{
			get { return fieldName; }
			set { fieldName = value ?? ""; row.Changed(this, RowChangeTypeEnum.FieldName); }
		}

		public object Value
		{
			get { return value; }
			set { this.value = value; row.Changed(this, RowChangeTypeEnum.Value); }
		}

		public RepositoryItem RowEdit
		{
			get { return rowEdit; }
			set { rowEdit = value; row.Changed(this, RowChangeTypeEnum.RowEdit); }
		}

		public FormatInfo Format
		{
			get { return format; }
		}

		public bool ReadOnly { get; set; }
	}
}
