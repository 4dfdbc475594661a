using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Functions.Hostgroup
{
	public class HostTreeListBase : LoadTreeList
	{
		public HostTreeListBase()
		{
			// Points DataSource at the main data set on construction, so callers need not assign
			// it.
			DataSource = MainDatabase.MainData.MainDataSet;
		}
	}
}
