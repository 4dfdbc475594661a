// Stand-in for DevExpress: DevExpress.XtraVerticalGrid.Rows.EditorRow; a row showing and editing a value.
namespace DevExpress.XtraVerticalGrid.Rows
{
	public class EditorRow : BaseRow
	{
		bool enabled = true;

		public EditorRow()
		{
		}

		public EditorRow(string fieldName)
		{
			Properties.FieldName = fieldName;
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Changed(Properties, RowChangeTypeEnum.Enabled); }
		}
	}
}
