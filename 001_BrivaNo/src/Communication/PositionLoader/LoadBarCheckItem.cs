/*
 * Persists a checkable bar item's visibility and checked state as two DWORD values under a key
 * made of the parent path, a backslash and the item's Name. LoadPosition reads both back into the
 * item and SavePosition writes them.
 */
namespace BrivaNo.Communication.PositionLoader
{
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Layout;
	using DevExpress.Data.Filtering;
	using DevExpress.XtraBars;
	using DevExpress.XtraPrinting;

	public class LoadBarCheckItem : BrivaNo.Communication.Localization.LocalizableBarCheckItem, BrivaNo.Communication.PositionLoader.ILoad
	{
		public LoadBarCheckItem()
		{
		}

		#region ILoad Members

		public void LoadPosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			this.Visibility = (DevExpress.XtraBars.BarItemVisibility)RegistryHandler.reg.GetRegDWORD(path, "visibility", (uint)this.Visibility);
			// Checked is stored as 1 or 0 and read back as true for any nonzero value.
			this.Checked = RegistryHandler.reg.GetRegDWORD(path, "checked", (uint)(this.Checked?1:0)) != 0;
		}

		public void SavePosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			RegistryHandler.reg.SetReg_DWORD(path, "visibility", (uint)this.Visibility);
			RegistryHandler.reg.SetReg_DWORD(path, "checked", (uint)(this.Checked?1:0));
		}
		#endregion
	}
}
