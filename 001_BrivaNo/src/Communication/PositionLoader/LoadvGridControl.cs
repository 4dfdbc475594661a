/*
 * Persists the vertical grid's row header width as a DWORD "rowheaderwidth" under xmlpos plus the
 * grid's Name. It then forwards load and save to the grid's rows, so each row stores its settings
 * beneath the grid's key.
 */
namespace BrivaNo.Communication.PositionLoader
{
	using DevExpress.XtraVerticalGrid.Rows;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Layout;
	using DevExpress.Data.Filtering;
	using DevExpress.XtraBars;
	using DevExpress.XtraPrinting;

	public class LoadvGridControl : BrivaNo.Communication.Localization.LocalizableVgridControl, BrivaNo.Communication.PositionLoader.ILoad
	{
		public LoadvGridControl()
		{
		}
		#region ILoad Members

		public void LoadPosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			this.RowHeaderWidth = (int)RegistryHandler.reg.GetRegDWORD(path,"rowheaderwidth",(uint)this.RowHeaderWidth);
			
			// A row is picked when it implements ILoad or is a BaseEditorRow or BaseCategoryRow,
			// and the picked row is then called through ILoad. Only the Rows collection itself is
			// walked here, in the same order on load and save.
			foreach(BaseRow tmp in this.Rows)
			{
				if(tmp is BrivaNo.Communication.PositionLoader.ILoad 
					|| tmp is BrivaNo.Communication.Localization.BaseEditorRow
					|| tmp is BrivaNo.Communication.Localization.BaseCategoryRow)
					(tmp as BrivaNo.Communication.PositionLoader.ILoad).LoadPosition(path);
			}
		}

		public void SavePosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			RegistryHandler.reg.SetReg_DWORD(path, "rowheaderwidth", (uint)this.RowHeaderWidth);
			
			foreach(BaseRow tmp in this.Rows)
			{
				if(tmp is BrivaNo.Communication.PositionLoader.ILoad 
					|| tmp is BrivaNo.Communication.Localization.BaseEditorRow
					|| tmp is BrivaNo.Communication.Localization.BaseCategoryRow)
					(tmp as BrivaNo.Communication.PositionLoader.ILoad).SavePosition(path);
			}
		}
		#endregion
	}
}
