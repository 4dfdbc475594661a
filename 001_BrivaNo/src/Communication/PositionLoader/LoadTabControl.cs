using DevExpress.XtraTab;

namespace BrivaNo.Communication.PositionLoader
{
	/// <summary>
	/// Tab control that forwards load and save to its pages that implement ILoad: only the selected
	/// page, or every page when loadAllTabPage is set.
	/// </summary>
	public class LoadTabControl : BrivaNo.Communication.Localization.LocalizableTabControl, ILoad
	{
		protected bool loadAllTabPage;

		public LoadTabControl()
		{
			loadAllTabPage=false;
		}

		public void LoadPosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			foreach(XtraTabPage page in this.TabPages)
				if((loadAllTabPage || page==this.SelectedTabPage) && page is ILoad)
					(page as ILoad).LoadPosition(path);
		}

		public void SavePosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			foreach(XtraTabPage page in this.TabPages)
				if((loadAllTabPage || page==this.SelectedTabPage) && page is ILoad)
					(page as ILoad).SavePosition(path);
		}
	}
}
