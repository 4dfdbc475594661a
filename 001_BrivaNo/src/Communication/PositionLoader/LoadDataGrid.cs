/*
 * Saves the grid's layout through SaveLayoutToStream into a BufferStream and stores the bytes as a
 * raw value "View" under xmlpos plus the grid's Name. Loading reads that value back and restores
 * the layout from it.
 */
namespace BrivaNo.Communication.PositionLoader
{
	using System. Windows. Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Layout;
	using DevExpress.Data.Filtering;
	using DevExpress.XtraBars;
	using DevExpress.XtraPrinting;

public class LoadDataGrid :  BrivaNo.Communication.Localization.LocalizableDataGrid, BrivaNo.Communication.PositionLoader.ILoad 
{
	public LoadDataGrid()
	{
	}
	#region ILoad Members

		public void LoadPosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			XMLRegistry.BufferStream tmp = new XMLRegistry.BufferStream();
			uint len = 0;
			tmp.buffer = RegistryHandler.reg.GetRegRaw(path,"View",tmp.buffer,ref len);
			// Restoring happens only when the read reports a nonzero length, so a zero length
			// keeps the layout the grid already has.
			if(len>0) this.RestoreLayoutFromStream(tmp);
		}

		public void SavePosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			XMLRegistry.BufferStream tmp = new XMLRegistry.BufferStream();
			this.SaveLayoutToStream(tmp);
			RegistryHandler.reg.SetRegRaw(path,"View", tmp.buffer, (uint)tmp.Length);
		}
		#endregion
	}
}
