/*
 * Passes position loading and saving down the control tree: each call appends a backslash and this
 * control's Name to the path and forwards it to direct ILoad children, so "Main" and "Archives"
 * give "Main\Archives".
 */
using System.Windows.Forms;

using BrivaNo.Communication.Localization;

namespace BrivaNo.Communication.PositionLoader
{
	public class LoadXtraUserControl : LocalizableXtraUserControl, ILoad
	{
		public LoadXtraUserControl()
		{
		}

		public virtual void LoadPosition(string xmlpos)
		{
			string prefix=xmlpos+"\\"+Name;
			foreach(Control c in Controls)
				if(c is ILoad)
					(c as ILoad).LoadPosition(prefix);
		}

		public virtual void SavePosition(string xmlpos)
		{
			string prefix=xmlpos+"\\"+Name;
			foreach(Control c in Controls)
				if(c is ILoad)
					(c as ILoad).SavePosition(prefix);
		}
	}
}
