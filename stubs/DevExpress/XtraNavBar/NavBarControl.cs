// Stand-in for DevExpress: DevExpress.XtraNavBar.NavBarControl; a column of group buttons, each
// followed by the links of its items while the group is expanded. Clicking a link raises the
// item's and the control's LinkClicked.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
	public class NavBarControl : FlowLayoutPanel
	{
		public NavBarControl()
		{
			FlowDirection = FlowDirection.TopDown;
			WrapContents = false;
			AutoScroll = true;
			Groups = new NavBarGroupCollection(this);
			Items = new NavBarItemCollection();
		}

		public NavBarGroupCollection Groups { get; private set; }
		public NavBarItemCollection Items { get; private set; }

		public event NavBarLinkEventHandler LinkClicked;

		internal void Relayout()
		{
			SuspendLayout();
			Controls.Clear();
			foreach (NavBarGroup g in Groups)
			{
				NavBarGroup group = g;
				Button header = new Button();
				header.Text = group.Caption;
				header.Width = ClientSize.Width - 6;
				header.Click += delegate { group.Expanded = !group.Expanded; };
				Controls.Add(header);
				if (!group.Expanded)
					continue;
				foreach (NavBarItemLink l in group.ItemLinks)
				{
					NavBarItemLink link = l;
					LinkLabel label = new LinkLabel();
					label.Text = link.Item.Caption;
					label.AutoSize = true;
					label.Margin = new Padding(12, 3, 3, 3);
					label.LinkClicked += delegate
					{
						NavBarLinkEventArgs e = new NavBarLinkEventArgs(link);
						link.Item.RaiseLinkClicked(e);
						if (LinkClicked != null)
							LinkClicked(this, e);
					};
					Controls.Add(label);
				}
			}
			ResumeLayout();
		}
	}
}
