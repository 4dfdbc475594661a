using DevExpress.XtraBars;
using DevExpress.XtraGrid;

namespace BrivaNo.Communication.PositionLoader
{
	/// <summary>
	/// Grid control that forwards load and save to its views that implement ILoad (LoadDataGrid),
	/// below its own name, and keeps the context menu that LocalizableBarManager gives it.
	/// </summary>
	public class LoadGridControl : GridControl, ILoad, BrivaNo.Communication.Localization.IPopupMenuItem
	{
		private bool popupInited;
		private BarManager popupManager;
		private PopupMenu popupMenu;

		public LoadGridControl()
		{
		}

		public void LoadPosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			foreach(object view in this.ViewCollection)
				if(view is ILoad)
					(view as ILoad).LoadPosition(path);
		}

		public void SavePosition(string xmlpos)
		{
			string path = xmlpos+"\\"+this.Name;
			foreach(object view in this.ViewCollection)
				if(view is ILoad)
					(view as ILoad).SavePosition(path);
		}

		#region IPopupMenuItem Members

		public bool popupMenuItemInited()
		{
			// The first call answers false, so the manager hooks MouseDown only once.
			bool inited = popupInited;
			popupInited = true;
			return inited;
		}

		public BarManager popupMenuItemManager
		{
			get { return popupManager; }
			set { popupManager = value; }
		}

		public PopupMenu popupMenuItemMenu
		{
			get { return popupMenu; }
			set { popupMenu = value; }
		}

		/// <summary>
		/// The menu is shown only over a data row.
		/// </summary>
		public bool popupMenuItemMenuNeeded(int x, int y)
		{
			if(popupMenu==null) return false;
			DevExpress.XtraGrid.Views.Grid.GridView view = this.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
			return view==null || view.CalcHitInfo(new System.Drawing.Point(x, y)).InRow;
		}
		#endregion
	}
}
