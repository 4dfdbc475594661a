/*
 * Forwards load and save to child controls that implement ILoad, passing xmlpos extended by the
 * panel's Name, and stores no values itself.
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

	public class LoadDockPanel : BrivaNo.Communication.Localization.LocalizableDockPanel, BrivaNo.Communication.PositionLoader.ILoad
	{
		public void LoadPosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			
			foreach(Control tmp in this.Controls)
			{
				// Child DockPanel instances are excluded even if they implement ILoad, so nested
				// dock panels are not handled through this panel. The same filter applies on save,
				// which keeps both directions symmetric.
				if(!(tmp is DevExpress.XtraBars.Docking.DockPanel)
					&& tmp is BrivaNo.Communication.PositionLoader.ILoad)
					((BrivaNo.Communication.PositionLoader.ILoad) tmp).LoadPosition(path);
			}
		}

		public void SavePosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			foreach(Control tmp in this.Controls)
			{
				if(!(tmp is DevExpress.XtraBars.Docking.DockPanel)
					&& tmp is BrivaNo.Communication.PositionLoader.ILoad)
					((BrivaNo.Communication.PositionLoader.ILoad) tmp).SavePosition(path);
			}
		}

		public LoadDockPanel()
		{
		}
	}
}
