/*
 * Persists a link container's visibility as a DWORD under xmlpos plus the item's Name. It then
 * passes that same key to each linked item that implements ILoad, so nested items store their
 * settings beneath the container's key. Load and Save walk the links in the same order and build
 * the same key.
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

	public class LoadBarLinkContainerItem : BrivaNo.Communication.Localization.LocalizableBarLinkContainerItem, BrivaNo.Communication.PositionLoader.ILoad
	{
		public LoadBarLinkContainerItem()
		{
		}
		#region ILoad Members

		public void LoadPosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			this.Visibility = (DevExpress.XtraBars.BarItemVisibility)RegistryHandler.reg.GetRegDWORD(path, "visibility", (uint)this.Visibility);
			// Linked items that do not implement ILoad are skipped and keep whatever state they
			// already have.
			foreach(DevExpress.XtraBars.LinkPersistInfo tmp in this.LinksPersistInfo)
			{
				if(tmp.Item is BrivaNo.Communication.PositionLoader.ILoad)
					(tmp.Item as BrivaNo.Communication.PositionLoader.ILoad).LoadPosition(path);
			}
		}

		public void SavePosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			RegistryHandler.reg.SetReg_DWORD(path, "visibility", (uint)this.Visibility);
			foreach(DevExpress.XtraBars.LinkPersistInfo tmp in this.LinksPersistInfo)
			{
				if(tmp.Item is BrivaNo.Communication.PositionLoader.ILoad)
					(tmp.Item as BrivaNo.Communication.PositionLoader.ILoad).SavePosition(path);
			}
		}
		#endregion
	}
}
