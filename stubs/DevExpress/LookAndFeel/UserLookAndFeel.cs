// Stand-in for DevExpress (DevExpress.LookAndFeel): look-and-feel settings; they keep their values only.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
	public class UserLookAndFeel
	{
		public string SkinName { get; set; }
		public LookAndFeelStyle Style { get; set; }
		public bool UseDefaultLookAndFeel { get; set; }
		public bool UseWindowsXPTheme { get; set; }
	}

	public class DefaultLookAndFeel : Component
	{
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();

		public DefaultLookAndFeel(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public UserLookAndFeel LookAndFeel
		{
			get { return lookAndFeel; }
		}
	}

	public enum LookAndFeelStyle
	{
		Flat,
		Style3D,
		Skin
	}
}
