/*
 * A DevExpress TreeList subclass that only keeps the DataTable handed to SetDataTable in a private
 * field.
 */
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace BrivaNo.Communication.Functions.Licences
{
	public class MyHostTreeList:TreeList
	{
		DataTable sync;
		public MyHostTreeList()
		{	
			
		}
		public void SetDataTable(DataTable table)
		{
			sync=table;
		}

	}
}
