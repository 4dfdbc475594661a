using System.Windows.Forms;

using DevExpress.XtraBars.Docking;

using BrivaNo.Communication.Localization;

namespace BrivaNo.Communication.PositionLoader
{
	/// <summary>
	/// Form that forwards load, save and the language change to its children, like
	/// LoadXtraUserControl. Dock panels are skipped: the dock manager keeps their layout.
	/// </summary>
	public class LoadXtraForm : DevExpress.XtraEditors.XtraForm, ILoad, ILocalizable
	{
		protected DockManager dockmanager;
		private string localstring;

		public LoadXtraForm()
		{
			localstring="";
		}

		/// <summary>
		/// Children get the prefix xmlpos + "\" + Name.
		/// </summary>
		public virtual void LoadPosition(string xmlpos)
		{
			string prefix=xmlpos+"\\"+Name;
			foreach(Control c in Controls)
				if(!(c is DockPanel) && c is ILoad)
					(c as ILoad).LoadPosition(prefix);
		}

		public virtual void SavePosition(string xmlpos)
		{
			string prefix=xmlpos+"\\"+Name;
			foreach(Control c in Controls)
				if(!(c is DockPanel) && c is ILoad)
					(c as ILoad).SavePosition(prefix);
		}

		public virtual void RefreshLocal()
		{
			foreach(Control c in Controls)
				if(c is ILocalizable)
					(c as ILocalizable).RefreshLocal();
		}

		public string DefaultString
		{
			get
			{
				return localstring;
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}
