/*
 * A LoadTabControl variant whose constructor turns on the inherited loadAllTabPage flag.
 */
using System.Windows.Forms;

namespace BrivaNo.Communication.PositionLoader
{
	public class MainTabControl : BrivaNo.Communication.PositionLoader.LoadTabControl
	{
		public MainTabControl()
		{
			this.loadAllTabPage = true;
		}
	}
}
