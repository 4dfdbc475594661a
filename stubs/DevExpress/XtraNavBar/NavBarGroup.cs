// Stand-in for DevExpress: DevExpress.XtraNavBar.NavBarGroup; a captioned group of item links.
using System.ComponentModel;

namespace DevExpress.XtraNavBar
{
	public class NavBarGroup : Component
	{
		string caption = "";
		bool expanded = true;
		internal NavBarControl NavBar;

		public NavBarGroup()
		{
			ItemLinks = new NavBarItemLinkCollection(this);
		}

		public NavBarGroup(string caption) : this()
		{
			this.caption = caption;
		}

		public NavBarItemLinkCollection ItemLinks { get; private set; }
		public string Name { get; set; }

		public string Caption
		{
			get { return caption; }
			set { caption = value ?? ""; Relayout(); }
		}

		public bool Expanded
		{
			get { return expanded; }
			set { expanded = value; Relayout(); }
		}

		internal void Relayout()
		{
			if (NavBar != null)
				NavBar.Relayout();
		}
	}
}
