// Stand-in for DevExpress: NavBarGroup.ItemLinks.
using System.Collections;

namespace DevExpress.XtraNavBar
{
	public class NavBarItemLinkCollection : CollectionBase
	{
		NavBarGroup group;

		internal NavBarItemLinkCollection(NavBarGroup group)
		{
			this.group = group;
		}

		public NavBarItemLink this[int index]
		{
			get { return (NavBarItemLink)List[index]; }
		}

		public NavBarItemLink Add(NavBarItem item)
		{
			NavBarItemLink link = new NavBarItemLink(item);
			List.Add(link);
			return link;
		}

		public void AddRange(NavBarItemLink[] links)
		{
			foreach (NavBarItemLink l in links)
				List.Add(l);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((NavBarItemLink)value).Group = group;
			group.Relayout();
		}
	}
}
