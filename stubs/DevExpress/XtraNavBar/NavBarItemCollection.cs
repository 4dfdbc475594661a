// Stand-in for DevExpress: NavBarControl.Items, the items that groups link to.
using System.Collections;

namespace DevExpress.XtraNavBar
{
	public class NavBarItemCollection : CollectionBase
	{
		public NavBarItem this[int index]
		{
			get { return (NavBarItem)List[index]; }
		}

		public void Add(NavBarItem item)
		{
			List.Add(item);
		}

		public void AddRange(NavBarItem[] items)
		{
			foreach (NavBarItem i in items)
				List.Add(i);
		}
	}
}
