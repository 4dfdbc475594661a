// Stand-in for DevExpress (DevExpress.XtraBars.Docking): a captioned panel docked on the form, split or tabbed with other panels.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
	public class DockPanel : ContainerControl
	{
		Panel caption = new Panel();
		Label captionText = new Label();
		TabControl tabs;
		DockingStyle dock = DockingStyle.Float;
		DockVisibility visibility = DockVisibility.Visible;
		DockPanel parentPanel, activeChild;
		internal ArrayList ChildPanels = new ArrayList();
		internal DockManager Manager;
		bool tabbed, inTab;

		public DockPanel()
		{
			caption.Dock = DockStyle.Top;
			caption.Height = 20;
			caption.BackColor = SystemColors.ActiveCaption;
			captionText.Dock = DockStyle.Fill;
			captionText.ForeColor = SystemColors.ActiveCaptionText;
			captionText.TextAlign = ContentAlignment.MiddleLeft;
			Button close = new Button();
			close.Text = "\u00D7";
			close.FlatStyle = FlatStyle.Flat;
			close.Dock = DockStyle.Right;
			close.Width = 20;
			close.Click += delegate { Close(); };
			caption.Controls.Add(captionText);
			caption.Controls.Add(close);
			Controls.Add(caption);
			Enter += delegate { if (Manager != null) Manager.SetActivePanel(this); };
		}

		public DockPanel ActiveChild
		{
			get { return activeChild; }
			set
			{
				activeChild = value;
				if (tabs != null && value != null && value.Parent is TabPage)
					tabs.SelectedTab = (TabPage)value.Parent;
			}
		}
		public new Control ActiveControl
		{
			get { return tabbed ? activeChild : base.ActiveControl; }
		}
		public new DockingStyle Dock
		{
			get { return dock; }
			set
			{
				dock = value;
				// Children of a split panel are placed by its OnLayout.
				base.Dock = value == DockingStyle.Float || (parentPanel != null && !inTab) ? DockStyle.None : (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString());
			}
		}
		public Size FloatSize { get; set; }
		public bool FloatVertical { get; set; }
		public Guid ID { get; set; }
		public int ImageIndex { get; set; }
		public DockPanel ParentPanel
		{
			get { return parentPanel; }
		}
		public DockingStyle SavedDock { get; set; }
		public int SavedIndex { get; set; }
		public DockPanel SavedParent { get; set; }
		public bool SavedTabbed { get; set; }
		public string TabText { get; set; }
		public bool Tabbed
		{
			get { return tabbed; }
			set
			{
				tabbed = value;
				if (value && tabs == null)
				{
					tabs = new TabControl();
					tabs.Dock = DockStyle.Fill;
					tabs.Alignment = TabAlignment.Bottom;
					tabs.SelectedIndexChanged += delegate
					{
						if (tabs.SelectedTab != null && tabs.SelectedTab.Controls.Count > 0)
						{
							activeChild = (DockPanel)tabs.SelectedTab.Controls[0];
							if (Manager != null)
								Manager.SetActivePanel(activeChild);
						}
					};
					Controls.Add(tabs);
					tabs.BringToFront();
					foreach (DockPanel p in ChildPanels.ToArray())
						PutInTab(p);
				}
			}
		}
		public DockVisibility Visibility
		{
			get { return visibility; }
			set
			{
				visibility = value;
				bool show = value != DockVisibility.Hidden;
				if (show && Parent == null && Manager != null && Manager.Form != null)
				{
					if (SavedParent != null && SavedTabbed)
						DockAsTab(SavedParent);
					else
						DockTo(SavedDock != DockingStyle.Float ? SavedDock : dock, 0);
				}
				if (inTab && parentPanel != null && parentPanel.tabs != null)
				{
					TabPage page = (TabPage)base.Parent;
					if (!show)
						parentPanel.RemoveTab(page);
					else if (!parentPanel.tabs.TabPages.Contains(page))
						parentPanel.tabs.TabPages.Add(page);
				}
				Visible = show;
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				captionText.Text = value;
				if (inTab)
					Parent.Text = string.IsNullOrEmpty(TabText) ? value : TabText;
			}
		}

		/// <summary>Shows the panel and makes it the active one; in a tab container its tab is selected.</summary>
		public new void Show()
		{
			Visibility = DockVisibility.Visible;
			if (inTab && parentPanel != null)
				parentPanel.ActiveChild = this;
			if (Manager != null)
				Manager.SetActivePanel(this);
		}

		public new void Hide()
		{
			Visibility = DockVisibility.Hidden;
		}

		/// <summary>Closes the panel unless DockManager.ClosingPanel cancels it.</summary>
		public void Close()
		{
			if (Manager == null || !Manager.RaiseClosingPanel(this))
				Visibility = DockVisibility.Hidden;
		}

		public void DockAsTab(DockPanel panel)
		{
			DockPanel container = panel.parentPanel;
			if (container == null || !container.tabbed)
			{
				container = new DockPanel();
				container.Manager = Manager;
				container.Dock = panel.dock;
				container.Size = panel.Size;
				Control parent = panel.Parent;
				int index = parent != null ? parent.Controls.IndexOf(panel) : 0;
				if (parent != null)
				{
					parent.Controls.Add(container);
					parent.Controls.SetChildIndex(container, index);
				}
				if (container.parentPanel == null && Manager != null)
					Manager.RootPanels.Add(container);
				panel.Detach();
				container.Tabbed = true;
				container.Controls.Add(panel);
			}
			Detach();
			container.Controls.Add(this);
			visibility = DockVisibility.Visible;
			Visible = true;
		}

		public void DockTo(DockingStyle style, int index)
		{
			Detach();
			Dock = style;
			Control form = Manager != null ? Manager.Form : null;
			if (form != null)
			{
				form.Controls.Add(this);
				if (!((IList)Manager.RootPanels).Contains(this))
					Manager.RootPanels.Add(this);
				Manager.SendTopZIndexControlsToBack();
			}
			visibility = DockVisibility.Visible;
			Visible = true;
		}

		void Detach()
		{
			if (parentPanel != null)
			{
				parentPanel.ChildPanels.Remove(this);
				if (inTab)
					parentPanel.RemoveTab((TabPage)base.Parent);
				parentPanel = null;
			}
			if (Parent != null)
				Parent.Controls.Remove(this);
			inTab = false;
			caption.Visible = true;
		}

		/// <summary>Takes a tab out; when it was the selected one, the tab beside it is selected anew, as Mono shows its page only then.</summary>
		void RemoveTab(TabPage page)
		{
			bool selected = tabs.SelectedTab == page;
			int index = tabs.SelectedIndex;
			tabs.TabPages.Remove(page);
			if (!selected || tabs.TabCount == 0)
				return;
			tabs.SelectedIndex = -1;
			tabs.SelectedIndex = Math.Min(index, tabs.TabCount - 1);
		}

		void PutInTab(DockPanel p)
		{
			TabPage page = new TabPage(string.IsNullOrEmpty(p.TabText) ? p.Text : p.TabText);
			p.inTab = true;
			p.caption.Visible = false;
			p.Dock = DockingStyle.Fill;
			page.Controls.Add(p);
			tabs.TabPages.Add(page);
			if (activeChild == null || activeChild == p)
				ActiveChild = p;
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			DockPanel p = e.Control as DockPanel;
			if (p != null)
			{
				p.parentPanel = this;
				if (!ChildPanels.Contains(p))
					ChildPanels.Add(p);
				p.SetManager(Manager);
				caption.Visible = false;
				if (tabbed)
					PutInTab(p);
				else
					p.Dock = p.dock;
			}
			else if (e.Control is ControlContainer)
			{
				e.Control.Dock = DockStyle.Fill;
				e.Control.BringToFront();
			}
			WatchClicks(e.Control);
		}

		/// <summary>A click anywhere within the panel, its bars included, makes it the active one and moves the focus into it;
		/// a panel within it and a tab container's tabs see to their own. A press in a pop-up that the panel's controls
		/// lend to a drop-down is no click within it.</summary>
		void WatchClicks(Control c)
		{
			if (c is DockPanel || c == tabs)
				return;
			c.MouseDown -= ClickWithin;
			c.MouseDown += ClickWithin;
			c.ControlAdded -= AddedWithin;
			c.ControlAdded += AddedWithin;
			foreach (Control child in c.Controls)
				WatchClicks(child);
		}

		void AddedWithin(object sender, ControlEventArgs e)
		{
			WatchClicks(e.Control);
		}

		void ClickWithin(object sender, MouseEventArgs e)
		{
			if (!Contains((Control)sender))
				return;
			if (!ContainsFocus)
				foreach (Control c in Controls)
					if (c is ControlContainer && c.Controls.Count > 0)
						c.Controls[0].Select();
			if (Manager != null)
				Manager.SetActivePanel(this);
		}

		internal void SetManager(DockManager manager)
		{
			Manager = manager;
			foreach (DockPanel p in ChildPanels)
				p.SetManager(manager);
		}

		const int EdgeWidth = 4;
		bool dragging;
		Point dragFrom;
		Size dragSize, dragNextSize;
		DockPanel dragNext;

		/// <summary>The side on which the panel is resized by dragging: the inner side of a docked panel, and of a split
		/// panel the side it shares with the next one shown; None for a tab and the last of a split.</summary>
		DockStyle Edge
		{
			get
			{
				if (parentPanel == null)
					return dock == DockingStyle.Left ? DockStyle.Right : dock == DockingStyle.Right ? DockStyle.Left : dock == DockingStyle.Top ? DockStyle.Bottom : dock == DockingStyle.Bottom ? DockStyle.Top : DockStyle.None;
				if (inTab || NextSplit() == null)
					return DockStyle.None;
				return parentPanel.dock == DockingStyle.Top || parentPanel.dock == DockingStyle.Bottom ? DockStyle.Right : DockStyle.Bottom;
			}
		}

		DockPanel NextSplit()
		{
			if (parentPanel == null || inTab)
				return null;
			for (int i = parentPanel.ChildPanels.IndexOf(this) + 1; i < parentPanel.ChildPanels.Count; i++)
			{
				DockPanel p = (DockPanel)parentPanel.ChildPanels[i];
				if (p.Visible && p.Parent == parentPanel)
					return p;
			}
			return null;
		}

		/// <summary>The edge by which the panel is resized is kept free of its contents.</summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle r = base.DisplayRectangle;
				switch (Edge)
				{
					case DockStyle.Left:
						return new Rectangle(r.X + EdgeWidth, r.Y, r.Width - EdgeWidth, r.Height);
					case DockStyle.Right:
						return new Rectangle(r.X, r.Y, r.Width - EdgeWidth, r.Height);
					case DockStyle.Top:
						return new Rectangle(r.X, r.Y + EdgeWidth, r.Width, r.Height - EdgeWidth);
					case DockStyle.Bottom:
						return new Rectangle(r.X, r.Y, r.Width, r.Height - EdgeWidth);
				}
				return r;
			}
		}

		bool OnEdge(Point p)
		{
			switch (Edge)
			{
				case DockStyle.Left:
					return p.X < EdgeWidth;
				case DockStyle.Right:
					return p.X >= Width - EdgeWidth;
				case DockStyle.Top:
					return p.Y < EdgeWidth;
				case DockStyle.Bottom:
					return p.Y >= Height - EdgeWidth;
			}
			return false;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || !OnEdge(e.Location))
				return;
			dragging = true;
			dragFrom = Control.MousePosition;
			dragSize = Size;
			dragNext = NextSplit();
			dragNextSize = dragNext != null ? dragNext.Size : Size.Empty;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!dragging)
			{
				Cursor = !OnEdge(e.Location) ? Cursors.Default : Edge == DockStyle.Left || Edge == DockStyle.Right ? Cursors.VSplit : Cursors.HSplit;
				return;
			}
			Point at = Control.MousePosition;
			bool across = Edge == DockStyle.Left || Edge == DockStyle.Right;
			int move = across ? at.X - dragFrom.X : at.Y - dragFrom.Y;
			if (Edge == DockStyle.Left || Edge == DockStyle.Top)
				move = -move;
			int size = across ? dragSize.Width : dragSize.Height;
			// A split panel takes its room from the next one; a docked one from the form, each keeping some.
			int room = dragNext != null ? size + (across ? dragNextSize.Width : dragNextSize.Height) : across ? Parent.ClientSize.Width : Parent.ClientSize.Height;
			int length = Math.Max(EdgeWidth * 4, Math.Min(room - EdgeWidth * 4, size + move));
			if (dragNext != null)
			{
				int nextLength = (across ? dragNextSize.Width : dragNextSize.Height) - (length - size);
				dragNext.Size = across ? new Size(nextLength, dragNext.Height) : new Size(dragNext.Width, nextLength);
			}
			Size = across ? new Size(length, Height) : new Size(Width, length);
			if (dragNext != null)
				parentPanel.PerformLayout();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragging = false;
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (tabbed || ChildPanels.Count == 0)
				return;
			// Split children share the client area in their designed proportions.
			bool vertical = dock != DockingStyle.Top && dock != DockingStyle.Bottom;
			ArrayList shown = new ArrayList();
			int total = 0;
			foreach (DockPanel p in ChildPanels)
				if (p.Visible && p.Parent == this)
				{
					shown.Add(p);
					total += Math.Max(1, vertical ? p.Height : p.Width);
				}
			Rectangle r = DisplayRectangle;
			int at = 0;
			for (int i = 0; i < shown.Count; i++)
			{
				DockPanel p = (DockPanel)shown[i];
				int length = (vertical ? r.Height : r.Width);
				int size = i == shown.Count - 1 ? length - at : length * Math.Max(1, vertical ? p.Height : p.Width) / total;
				p.SetBounds(vertical ? r.X : r.X + at, vertical ? r.Y + at : r.Y, vertical ? r.Width : size, vertical ? size : r.Height);
				// Whether it is the last shown, so without a resizing edge, may have changed.
				p.PerformLayout();
				at += size;
			}
		}
	}

	public class ControlContainer : Panel
	{
	}

	public class AutoHideContainer : Panel
	{
	}

	public class DockPanelCollection : CollectionBase
	{
		internal DockManager Manager;

		public DockPanel this[int index]
		{
			get { return (DockPanel)List[index]; }
		}

		public int Add(DockPanel panel)
		{
			return List.Add(panel);
		}

		public void AddRange(DockPanel[] panels)
		{
			foreach (DockPanel p in panels)
				List.Add(p);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			if (Manager != null)
				((DockPanel)value).SetManager(Manager);
		}
	}

	public class DockPanelEventArgs : EventArgs
	{
		public DockPanelEventArgs(DockPanel panel)
		{
			Panel = panel;
		}

		public DockPanel Panel { get; private set; }
	}

	public class DockPanelCancelEventArgs : DockPanelEventArgs
	{
		public DockPanelCancelEventArgs(DockPanel panel)
			: base(panel)
		{
		}

		public bool Cancel { get; set; }
	}

	public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
	public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);

	public enum DockVisibility
	{
		Visible,
		Hidden,
		AutoHide
	}

	public enum DockingStyle
	{
		Float,
		Top,
		Bottom,
		Left,
		Right,
		Fill
	}
}
