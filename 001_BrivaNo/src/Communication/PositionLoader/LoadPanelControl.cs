/*
 * A panel that stores nothing itself and forwards LoadPosition and SavePosition to each child
 * control implementing ILoad. The children's parent path is xmlpos extended by a backslash and the
 * panel's Name.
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

	public class LoadPanelControl : BrivaNo.Communication.Localization.LocalizablePanelControl, BrivaNo.Communication.PositionLoader.ILoad
	{
		public LoadPanelControl()
		{
		}

		#region ILoad Members

		public void LoadPosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			// Only direct children are visited; each ILoad child handles its own controls further
			// down.
			foreach(Control tmp in this.Controls)
			{
				if(tmp is BrivaNo.Communication.PositionLoader.ILoad)
					(tmp as BrivaNo.Communication.PositionLoader.ILoad).LoadPosition(path);
			}
		}

		public void SavePosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			foreach(Control tmp in this.Controls)
			{
				if(tmp is BrivaNo.Communication.PositionLoader.ILoad)
					(tmp as BrivaNo.Communication.PositionLoader.ILoad).SavePosition(path);
			}
		}
		#endregion
	}
}
