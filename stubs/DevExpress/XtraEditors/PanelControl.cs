// Stand-in for DevExpress (DevExpress.XtraEditors): forms, user controls, panels, buttons and splitters on their WinForms counterparts.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
		AppearanceObject appearance = new AppearanceObject();
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();

		public AppearanceObject Appearance
		{
			get { return appearance; }
		}
		public UserLookAndFeel LookAndFeel
		{
			get { return lookAndFeel; }
		}
	}

	public class XtraUserControl : UserControl
	{
		AppearanceObject appearance = new AppearanceObject();
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();

		public UserLookAndFeel LookAndFeel
		{
			get { return lookAndFeel; }
		}

		public AppearanceObject Appearance
		{
			get { return appearance; }
		}
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		AppearanceObject appearance = new AppearanceObject();
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		BorderStyles borderStyle = BorderStyles.Default;

		public AppearanceObject Appearance
		{
			get { return appearance; }
		}
		public UserLookAndFeel LookAndFeel
		{
			get { return lookAndFeel; }
		}
		public new BorderStyles BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		public PanelControl()
		{
			base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class PopupContainerControl : PanelControl
	{
		public RepositoryItemPopupContainerEdit PopupContainerProperties { get; internal set; }
	}

	public class SplitGroupPanel : PanelControl
	{
	}

	public class SimpleButton : Button
	{
	}

	public class SplitterControl : Splitter
	{
	}

	public class StyleController : Component, ISupportInitialize
	{
		public StyleController(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class SplitContainerControl : Panel, ISupportInitialize
	{
		SplitGroupPanel panel1 = new SplitGroupPanel(), panel2 = new SplitGroupPanel();
		Splitter splitter = new Splitter();
		bool horizontal = true;

		public SplitContainerControl()
		{
			panel1.BorderStyle = panel2.BorderStyle = BorderStyles.NoBorder;
			panel2.Dock = DockStyle.Fill;
			Controls.Add(panel2);
			Controls.Add(splitter);
			Controls.Add(panel1);
			Arrange();
		}

		public SplitFixedPanel FixedPanel { get; set; }
		public SplitGroupPanel Panel1
		{
			get { return panel1; }
		}
		public SplitGroupPanel Panel2
		{
			get { return panel2; }
		}
		public bool Horizontal
		{
			get { return horizontal; }
			set { horizontal = value; Arrange(); }
		}
		public int SplitterPosition
		{
			get { return horizontal ? panel1.Width : panel1.Height; }
			set
			{
				if (horizontal)
					panel1.Width = value;
				else
					panel1.Height = value;
			}
		}

		void Arrange()
		{
			int position = SplitterPosition;
			panel1.Dock = splitter.Dock = horizontal ? DockStyle.Left : DockStyle.Top;
			if (position > 0)
				SplitterPosition = position;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public enum SplitFixedPanel
	{
		None,
		Panel1,
		Panel2
	}
}
