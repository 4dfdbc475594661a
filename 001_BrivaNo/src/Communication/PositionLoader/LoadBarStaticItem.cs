/*
 * Persists only the static bar item's visibility, as a DWORD "visibility" under a key formed from
 * xmlpos, a backslash and the item's Name. LoadPosition reads it back and SavePosition writes it.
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

	public class LoadBarStaticItem : BrivaNo.Communication.Localization.LocalizableBarStaticItem, BrivaNo.Communication.PositionLoader.ILoad
	{
		public LoadBarStaticItem()
		{
		}

		#region ILoad Members

		public void LoadPosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			// The DWORD holds the enum's numeric value, written by the cast in SavePosition and
			// converted back here.
			this.Visibility = (DevExpress.XtraBars.BarItemVisibility)RegistryHandler.reg.GetRegDWORD(path, "visibility", (uint)this.Visibility);
		}

		public void SavePosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			RegistryHandler.reg.SetReg_DWORD(path, "visibility", (uint)this.Visibility);
		}
		#endregion
	}
}
