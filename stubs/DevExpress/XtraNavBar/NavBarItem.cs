// Stand-in for DevExpress: DevExpress.XtraNavBar.NavBarItem; an item whose links groups show.
using System.ComponentModel;

namespace DevExpress.XtraNavBar
{
	public class NavBarItem : Component
	{
		public NavBarItem()
		{
			Caption = "";
		}

		public NavBarItem(string caption)
		{
			Caption = caption;
		}

		public string Caption { get; set; }
		public string Name { get; set; }

		public event NavBarLinkEventHandler LinkClicked;

		internal void RaiseLinkClicked(NavBarLinkEventArgs e)
		{
			if (LinkClicked != null)
				LinkClicked(this, e);
		}
	}
}
