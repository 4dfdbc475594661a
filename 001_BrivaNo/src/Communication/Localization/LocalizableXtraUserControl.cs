/*
 * Base user control whose RefreshLocal walks its direct child controls and calls RefreshLocal on
 * each one implementing ILocalizable; DefaultString returns the string set in the constructor.
 */
using System.Windows.Forms;

namespace BrivaNo.Communication.Localization
{
	public class LocalizableXtraUserControl : DevExpress.XtraEditors.XtraUserControl, ILocalizable
	{
		private string localstring;

		public LocalizableXtraUserControl()
		{
			localstring="";
		}

		public virtual void RefreshLocal()
		{
			for(int i=0; i<Controls.Count; i++)
			{
				if( Controls[i] is ILocalizable)
				{
					(Controls[i] as ILocalizable).RefreshLocal();
				}
			}
		}
		public string DefaultString 
		{
			get 
			{
				return localstring;
			}
		} 
	}
}
