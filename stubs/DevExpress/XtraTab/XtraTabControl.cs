// Stand-in for DevExpress (DevExpress.XtraTab): a tab control on TabControl whose pages can be hidden and disabled.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		XtraTabPageCollection tabPages;
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		XtraTabPage shownPage;
		object images;

		public XtraTabControl()
		{
			tabPages = new XtraTabPageCollection(this);
		}

		public DefaultBoolean HeaderAutoFill { get; set; }
		public TabButtons HeaderButtons { get; set; }
		public TabButtonShowMode HeaderButtonsShowMode { get; set; }
		public object Images
		{
			get { return images; }
			set
			{
				images = value;
				ImageList = value as ImageList;
			}
		}
		public UserLookAndFeel LookAndFeel
		{
			get { return lookAndFeel; }
		}
		public DefaultBoolean MultiLine
		{
			get { return Multiline ? DefaultBoolean.True : DefaultBoolean.False; }
			set { Multiline = value == DefaultBoolean.True; }
		}
		public new DefaultBoolean ShowToolTips
		{
			get { return base.ShowToolTips ? DefaultBoolean.True : DefaultBoolean.False; }
			set { base.ShowToolTips = value != DefaultBoolean.False; }
		}
		public new XtraTabPage SelectedTabPage
		{
			get { return (XtraTabPage)base.SelectedTab; }
			set
			{
				if (value != null && base.TabPages.Contains(value))
					base.SelectedTab = value;
			}
		}
		public int SelectedTabPageIndex
		{
			get { return tabPages.IndexOf(SelectedTabPage); }
			set { SelectedTabPage = value >= 0 && value < tabPages.Count ? tabPages[value] : null; }
		}
		public new XtraTabPageCollection TabPages
		{
			get { return tabPages; }
		}

		public event TabPageChangedEventHandler SelectedPageChanged;

		/// <summary>Shows the visible pages of TabPages, in their order.</summary>
		internal void ShowPages()
		{
			XtraTabPage selected = SelectedTabPage;
			int shown = 0;
			foreach (XtraTabPage page in tabPages)
			{
				if (!page.PageVisible)
				{
					base.TabPages.Remove(page);
					continue;
				}
				if (base.TabPages.IndexOf(page) != shown)
				{
					base.TabPages.Remove(page);
					base.TabPages.Insert(shown, page);
				}
				shown++;
			}
			while (base.TabPages.Count > shown)
				base.TabPages.RemoveAt(shown);
			if (selected != null && base.TabPages.Contains(selected))
				base.SelectedTab = selected;
			// The page that took a removed or hidden page's place: Mono shows a selected page only as it selects it or makes its handle.
			else if (IsHandleCreated && base.SelectedTab != null)
				base.SelectedTab.Show();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			XtraTabPage page = e.Control as XtraTabPage;
			if (page != null && tabPages.IndexOf(page) < 0)
				tabPages.Add(page);
		}

		protected override void OnSelecting(TabControlCancelEventArgs e)
		{
			XtraTabPage page = e.TabPage as XtraTabPage;
			if (page != null && !page.PageEnabled)
				e.Cancel = true;
			base.OnSelecting(e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			XtraTabPage previous = shownPage;
			shownPage = SelectedTabPage;
			if (previous != shownPage && SelectedPageChanged != null)
				SelectedPageChanged(this, new TabPageChangedEventArgs(previous, shownPage));
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class XtraTabPage : TabPage
	{
		bool pageEnabled = true, pageVisible = true;

		public bool PageEnabled
		{
			get { return pageEnabled; }
			set
			{
				pageEnabled = value;
				Enabled = value;
			}
		}
		public bool PageVisible
		{
			get { return pageVisible; }
			set
			{
				pageVisible = value;
				if (TabControl != null)
					TabControl.ShowPages();
			}
		}
		public XtraTabControl TabControl { get; internal set; }
		public string Tooltip
		{
			get { return ToolTipText; }
			set { ToolTipText = value; }
		}
	}

	public class XtraTabPageCollection : CollectionBase
	{
		XtraTabControl tabControl;

		internal XtraTabPageCollection(XtraTabControl tabControl)
		{
			this.tabControl = tabControl;
		}

		public XtraTabControl TabControl
		{
			get { return tabControl; }
		}
		public XtraTabPage this[int index]
		{
			get { return (XtraTabPage)List[index]; }
		}

		public int Add(XtraTabPage page)
		{
			return List.Add(page);
		}

		public void AddRange(XtraTabPage[] pages)
		{
			foreach (XtraTabPage p in pages)
				List.Add(p);
		}

		public int IndexOf(XtraTabPage page)
		{
			return List.IndexOf(page);
		}

		public void Insert(int index, XtraTabPage page)
		{
			List.Insert(index, page);
		}

		public void Remove(XtraTabPage page)
		{
			List.Remove(page);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((XtraTabPage)value).TabControl = tabControl;
			tabControl.ShowPages();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((XtraTabPage)value).TabControl = null;
			tabControl.ShowPages();
		}

		protected override void OnClearComplete()
		{
			tabControl.ShowPages();
		}
	}

	public class TabPageChangedEventArgs : EventArgs
	{
		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
		{
			PrevPage = prevPage;
			Page = page;
		}

		public XtraTabPage PrevPage { get; private set; }
		public XtraTabPage Page { get; private set; }
	}

	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public enum TabButtonShowMode
	{
		Default,
		Always
	}

	[Flags]
	public enum TabButtons
	{
		None = 0,
		Prev = 1,
		Next = 2
	}
}
