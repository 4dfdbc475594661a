// Stand-in for DevExpress: NavBarControl.Groups.
using System.Collections;

namespace DevExpress.XtraNavBar
{
	public class NavBarGroupCollection : CollectionBase
	{
		NavBarControl navBar;

		internal NavBarGroupCollection(NavBarControl navBar)
		{
			this.navBar = navBar;
		}

		public NavBarGroup this[int index]
		{
			get { return (NavBarGroup)List[index]; }
		}

		public void Add(NavBarGroup group)
		{
			List.Add(group);
		}

		public void AddRange(NavBarGroup[] groups)
		{
			foreach (NavBarGroup g in groups)
				List.Add(g);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((NavBarGroup)value).NavBar = navBar;
			navBar.Relayout();
		}
	}
}
