using System;
using System.Data;
using DevExpress.XtraEditors.Repository;

namespace BrivaNo.Communication.DataBase
{
	/// <summary>
	/// Repository look-up edit of the property grids. Made with a string type, it lists that type's
	/// codes and texts from the code-to-text table of the main database (ID and Name columns);
	/// made without one, its owner gives it a DataSource.
	/// </summary>
	public class LookUpEditBase : RepositoryItemLookUpEdit
	{
		public LookUpEditBase()
		{
		}

		protected LookUpEditBase(MainDatabase.StringTypes type)
		{
			DataSource = new DataView(MainDatabase.MainData.dataTableNewDeviceAction,
				MainDatabase.MainData.dataColumnStringType.ColumnName + " = " + ((int)type).ToString(),
				MainDatabase.MainData.dataColumnNewDeviceActionID.ColumnName, DataViewRowState.CurrentRows);
			DisplayMember = "Name";
			ValueMember = "ID";
		}
	}
}
