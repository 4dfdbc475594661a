// Stand-in for DevExpress (DevExpress.XtraBars): the bar manager shows its bars as menu, tool and status strips on its form.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Container;

namespace DevExpress.XtraBars
{
	public class BarManager : ComponentEditorContainer, ISupportInitialize
	{
		Bars bars;
		BarItems items;
		BarManagerCategoryCollection categories = new BarManagerCategoryCollection();
		BarDockControls dockControls = new BarDockControls();
		Control form;
		bool initializing, built;

		public BarManager()
		{
			bars = new Bars(this);
			items = new BarItems(this);
		}

		public BarManager(IContainer container)
			: this()
		{
			if (container != null)
				container.Add(this);
		}

		public bool AllowCustomization { get; set; }
		public bool AllowMoveBarOnToolbar { get; set; }
		public bool AllowQuickCustomization { get; set; }
		public Bars Bars
		{
			get { return bars; }
		}
		public BarManagerCategoryCollection Categories
		{
			get { return categories; }
		}
		public BarAndDockingController Controller { get; set; }
		public BarDockControls DockControls
		{
			get { return dockControls; }
		}
		public DockManager DockManager { get; set; }
		public Control Form
		{
			get { return form; }
			set { form = value; Rebuild(); }
		}
		public object Images { get; set; }
		public BarItems Items
		{
			get { return items; }
		}
		public Bar MainMenu { get; set; }
		public int MaxItemId { get; set; }
		public AnimationType MenuAnimationType { get; set; }
		public Bar StatusBar { get; set; }

		/// <summary>The layout stored is which bars are shown: a line of bar name and visibility per bar; the rest comes from the designer code.</summary>
		public void SaveToStream(Stream stream)
		{
			string text = "";
			foreach (Bar bar in bars)
				text += bar.BarName + "\t" + bar.Visible + "\n";
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}

		public void RestoreFromStream(Stream stream)
		{
			foreach (string line in new StreamReader(stream, System.Text.Encoding.UTF8).ReadToEnd().Split('\n'))
				foreach (Bar bar in bars)
					if (line.StartsWith(bar.BarName + "\t"))
						bar.Visible = bool.Parse(line.Substring(bar.BarName.Length + 1));
		}

		public void SetPopupContextMenu(Control control, PopupMenu menu)
		{
			if (menu != null)
				menu.Manager = this;
			control.ContextMenuStrip = menu != null ? menu.Strip : null;
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			Rebuild();
		}

		/// <summary>Builds the strips of all bars again and puts them on the dock controls.</summary>
		internal void Rebuild()
		{
			if (initializing || form == null || (!built && bars.Count == 0))
				return;
			built = true;
			foreach (BarItem item in items)
				item.Links.ClearLinks(this);
			ArrayList sorted = new ArrayList(bars);
			sorted.Sort(new RowComparer());
			foreach (DockStyle side in new DockStyle[] { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right })
			{
				BarDockControl dock = DockControl(side);
				dock.SuspendLayout();
				foreach (Bar bar in sorted)
					if (bar.Side == side)
					{
						bar.Build(this);
						dock.Controls.Add(bar.Strip);
					}
				dock.ResumeLayout();
				dock.FitStrips();
			}
		}

		BarDockControl DockControl(DockStyle side)
		{
			foreach (object o in dockControls)
			{
				BarDockControl c = o as BarDockControl;
				if (c != null && c.Dock == side)
					return c;
			}
			// The designer's dock controls, added top, bottom, left, right, take the sides in that order.
			foreach (object o in dockControls)
			{
				BarDockControl c = o as BarDockControl;
				if (c != null && c.Dock == DockStyle.None)
				{
					c.Dock = side;
					return c;
				}
			}
			BarDockControl created = new BarDockControl();
			created.Dock = side;
			dockControls.Add(created);
			form.Controls.Add(created);
			return created;
		}

		/// <summary>Adds to target a ToolStripItem for every link in infos, and the links to links.</summary>
		internal void Fill(ToolStripItemCollection target, LinksInfo infos, BarItemLinkCollection links, Bar bar, bool inMenu)
		{
			foreach (LinkPersistInfo info in infos)
			{
				BarItem item = info.Item;
				if (item == null)
					continue;
				if (item.Manager == null)
					item.Manager = this;
				if (info.BeginGroup && target.Count > 0)
					target.Add(new ToolStripSeparator());
				BarItemLink link = new BarItemLink(item, info, bar, links, this);
				links.AddLink(link);
				item.Links.AddLink(link);
				BarLinkContainerItem container = item as BarLinkContainerItem;
				if (container != null && !(item is BarSubItem))
				{
					// A link container shows its links in place; a hidden one shows none.
					container.ItemLinks.ClearLinks();
					if (item.Visibility == BarItemVisibility.Always || item.Visibility == BarItemVisibility.OnlyInRuntime)
						Fill(target, container.LinksPersistInfo, container.ItemLinks, bar, inMenu);
					continue;
				}
				link.ToolItem = item.CreateToolItem(link, inMenu);
				link.ToolItem.Tag = link;
				item.Apply(link.ToolItem, link);
				target.Add(link.ToolItem);
			}
		}

		class RowComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				Bar a = (Bar)x, b = (Bar)y;
				return a.DockRow != b.DockRow ? b.DockRow.CompareTo(a.DockRow) : b.DockCol.CompareTo(a.DockCol);
			}
		}
	}

	public class Bar : Component
	{
		LinksInfo linksPersistInfo = new LinksInfo();
		BarOptions optionsBar = new BarOptions();
		BarItemLinkCollection itemLinks = new BarItemLinkCollection();
		bool visible = true, enabled = true;
		string text = "";
		internal BarManager Manager;
		internal ToolStrip Strip;

		public Bar()
		{
			DockStyle = BarDockStyle.Top;
			linksPersistInfo.Changed += delegate { if (Manager != null) Manager.Rebuild(); };
		}

		public int BarItemHorzIndent { get; set; }
		public string BarName { get; set; }
		public BarCanDockStyle CanDockStyle { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarDockStyle DockStyle { get; set; }
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				enabled = value;
				if (Strip != null)
					Strip.Enabled = value;
			}
		}
		public Point FloatLocation { get; set; }
		public Size FloatSize { get; set; }
		public LinksInfo LinksPersistInfo
		{
			get { return linksPersistInfo; }
		}
		public int Offset { get; set; }
		public BarOptions OptionsBar
		{
			get { return optionsBar; }
		}
		public string Text
		{
			get { return text; }
			set
			{
				text = value;
				if (Strip != null)
					Strip.Text = value;
			}
		}
		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				if (Strip != null)
				{
					Strip.Visible = value && !optionsBar.Hidden;
					BarDockControl dock = Strip.Parent as BarDockControl;
					if (dock != null)
						dock.FitStrips();
				}
			}
		}

		internal System.Windows.Forms.DockStyle Side
		{
			get
			{
				switch (DockStyle)
				{
					case BarDockStyle.Bottom:
						return System.Windows.Forms.DockStyle.Bottom;
					case BarDockStyle.Left:
						return System.Windows.Forms.DockStyle.Left;
					case BarDockStyle.Right:
						return System.Windows.Forms.DockStyle.Right;
					default:
						return System.Windows.Forms.DockStyle.Top;
				}
			}
		}

		/// <summary>The bar showing this one's links: a hidden bar whose links were all merged into a bar of another
		/// manager (a panel's tool bar) is shown by that bar.</summary>
		internal Bar ShownBy()
		{
			if (visible || linksPersistInfo.Count == 0 || linksPersistInfo[0].Item == null)
				return this;
			foreach (BarItemLink candidate in linksPersistInfo[0].Item.Links)
			{
				Bar other = candidate.Bar;
				if (other == null || other.Manager == Manager)
					continue;
				bool all = true;
				foreach (LinkPersistInfo info in linksPersistInfo)
				{
					bool found = info.Item == null;
					if (!found)
						foreach (BarItemLink l in info.Item.Links)
							found |= l.Bar == other;
					all &= found;
				}
				if (all)
					return other;
			}
			return this;
		}

		internal void Build(BarManager manager)
		{
			if (Strip != null)
			{
				if (Strip.Parent != null)
					Strip.Parent.Controls.Remove(Strip);
				Strip.Dispose();
			}
			bool vertical = Side == System.Windows.Forms.DockStyle.Left || Side == System.Windows.Forms.DockStyle.Right;
			Strip = manager.MainMenu == this ? new MenuStrip() : manager.StatusBar == this ? new BarStatusStrip() : vertical ? new VerticalBarStrip() : new ToolStrip();
			Strip.Dock = Side;
			Strip.Text = text;
			Strip.Enabled = enabled;
			Strip.Visible = visible && !optionsBar.Hidden;
			if (vertical)
				Strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
			// The old strip's links go, also from items of another manager merged into this bar.
			foreach (BarItemLink link in itemLinks)
				link.Item.Links.RemoveLink(link);
			itemLinks.ClearLinks();
			Strip.Tag = this;
			manager.Fill(Strip.Items, linksPersistInfo, itemLinks, this, Strip is MenuStrip);
			if (!(Strip is MenuStrip || Strip is StatusStrip))
				AddMoreButton();
		}

		/// <summary>As DevExpress does, the links that don't fit are hidden and a "»" button at the bar's end shows them as a menu (Mono's own overflow paints them over the bar).</summary>
		void AddMoreButton()
		{
			ToolStripDropDownButton more = new ToolStripDropDownButton("»");
			more.Overflow = ToolStripItemOverflow.Never;
			more.ShowDropDownArrow = false;
			more.AutoToolTip = false;
			Strip.CanOverflow = false;
			Strip.Items.Add(more);
			Strip.LayoutCompleted += delegate
			{
				bool hidden = HiddenItems(more).Count > 0;
				if (more.Available != hidden)
					more.Available = hidden;
			};
			more.DropDownOpening += delegate
			{
				more.DropDownItems.Clear();
				foreach (ToolStripItem t in HiddenItems(more))
					if (!(t is ToolStripSeparator && more.DropDownItems.Count == 0))
						more.DropDownItems.Add(MenuCopy(t));
			};
		}

		ArrayList HiddenItems(ToolStripItem more)
		{
			ArrayList hidden = new ArrayList();
			foreach (ToolStripItem t in Strip.Items)
				if (t != more && t.Available && t.Placement != ToolStripItemPlacement.Main)
					hidden.Add(t);
			return hidden;
		}

		/// <summary>A menu item doing what the tool item t of a link does; a drop-down's items are copied with it.</summary>
		static ToolStripItem MenuCopy(ToolStripItem t)
		{
			BarItemLink link = t.Tag as BarItemLink;
			if (link == null)
				return new ToolStripSeparator();
			ToolStripItem copy;
			if (t is ToolStripDropDownItem)
			{
				ToolStripMenuItem menu = new ToolStripMenuItem();
				foreach (ToolStripItem sub in ((ToolStripDropDownItem)t).DropDownItems)
					menu.DropDownItems.Add(MenuCopy(sub));
				copy = menu;
			}
			else
				copy = link.Item.CreateToolItem(link, true);
			link.Item.Apply(copy, link);
			return copy;
		}
	}

	public class Bars : CollectionBase
	{
		BarManager manager;

		internal Bars(BarManager manager)
		{
			this.manager = manager;
		}

		public Bar this[int index]
		{
			get { return (Bar)List[index]; }
		}

		public int Add(Bar bar)
		{
			return List.Add(bar);
		}

		public void AddRange(Bar[] bars)
		{
			foreach (Bar b in bars)
			{
				b.Manager = manager;
				InnerList.Add(b);
			}
			manager.Rebuild();
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((Bar)value).Manager = manager;
			manager.Rebuild();
		}
	}

	public class BarItems : CollectionBase
	{
		BarManager manager;

		internal BarItems(BarManager manager)
		{
			this.manager = manager;
		}

		public BarItem this[int index]
		{
			get { return (BarItem)List[index]; }
		}

		public int Add(BarItem item)
		{
			return List.Add(item);
		}

		public void AddRange(BarItem[] items)
		{
			foreach (BarItem i in items)
				List.Add(i);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((BarItem)value).Manager = manager;
		}
	}

	public class BarDockControl : Panel
	{
		AppearanceObject appearance = new AppearanceObject();

		public AppearanceObject Appearance
		{
			get { return appearance; }
		}

		/// <summary>Sizes the dock control to the strips it holds.</summary>
		internal void FitStrips()
		{
			int size = 0;
			bool horizontal = Dock == DockStyle.Top || Dock == DockStyle.Bottom;
			foreach (Control c in Controls)
				if (c.Tag is Bar ? ((Bar)c.Tag).Visible && !((Bar)c.Tag).OptionsBar.Hidden : c.Visible)
					size += horizontal ? c.PreferredSize.Height : c.PreferredSize.Width;
			if (horizontal)
				Height = size;
			else
				Width = size;
		}
	}

	/// <summary>The status bar is one line high (Mono's status strip adds up its items' heights as if they stood one above the other).</summary>
	class BarStatusStrip : StatusStrip
	{
		public override Size GetPreferredSize(Size proposedSize)
		{
			int height = 0;
			foreach (ToolStripItem t in Items)
				if (t.Available)
					height = Math.Max(height, t.GetPreferredSize(Size.Empty).Height + t.Margin.Vertical);
			return new Size(base.GetPreferredSize(proposedSize).Width, height + Padding.Vertical);
		}
	}

	/// <summary>A bar docked left or right draws its links' captions turned by 90 degrees, as DevExpress does (Mono's own vertical text is unreadable).</summary>
	class VerticalBarStrip : ToolStrip
	{
		public VerticalBarStrip()
		{
			Renderer = new TurnedTextRenderer();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			foreach (ToolStripItem t in Items)
				if (Turned(t))
				{
					t.AutoSize = false;
					t.Size = TurnedSize(t);
				}
			base.OnLayout(e);
		}

		/// <summary>As wide as its widest link (Mono adds a drop-down's arrow to its width).</summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			int width = 0;
			foreach (ToolStripItem t in Items)
				if (t.Available)
					width = Math.Max(width, Turned(t) ? TurnedSize(t).Width : t.GetPreferredSize(Size.Empty).Width);
			return new Size(width + Padding.Horizontal, base.GetPreferredSize(proposedSize).Height);
		}

		static Size TurnedSize(ToolStripItem t)
		{
			Size text = TextRenderer.MeasureText(t.Text, t.Font);
			return new Size(text.Height + 8, text.Width + 8 + (t is ToolStripDropDownItem ? 10 : 0));
		}

		static bool Turned(ToolStripItem t)
		{
			return !t.IsOnDropDown && !(t is ToolStripSeparator || t is ToolStripControlHost) && t.DisplayStyle != ToolStripItemDisplayStyle.Image;
		}

		class TurnedTextRenderer : ToolStripProfessionalRenderer
		{
			protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
			{
				if (!Turned(e.Item))
				{
					base.OnRenderItemText(e);
					return;
				}
				System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
				e.Graphics.TranslateTransform((e.Item.Width + e.TextFont.Height) / 2, 4);
				e.Graphics.RotateTransform(90);
				TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, Point.Empty, e.TextColor);
				e.Graphics.Restore(state);
			}

			protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
			{
				if (e.Item != null && Turned(e.Item))
					e.ArrowRectangle = new Rectangle(0, e.Item.Height - 12, e.Item.Width, 8);
				base.OnRenderArrow(e);
			}
		}
	}

	public class BarDockControls : ArrayList
	{
	}

	public class PopupMenu : Component, ISupportInitialize
	{
		LinksInfo linksPersistInfo = new LinksInfo();
		BarItemLinkCollection itemLinks = new BarItemLinkCollection();
		internal ContextMenuStrip Strip = new ContextMenuStrip();

		public PopupMenu()
		{
			Strip.Opening += delegate(object sender, CancelEventArgs e)
			{
				Strip.Items.Clear();
				itemLinks.ClearLinks();
				if (Manager != null)
					Manager.Fill(Strip.Items, linksPersistInfo, itemLinks, null, true);
				e.Cancel = Strip.Items.Count == 0;
			};
		}

		public PopupMenu(IContainer container)
			: this()
		{
			if (container != null)
				container.Add(this);
		}

		public LinksInfo LinksPersistInfo
		{
			get { return linksPersistInfo; }
		}
		public BarManager Manager { get; set; }
		public string Name { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class BarManagerCategory
	{
		public BarManagerCategory(string name, Guid guid)
			: this(name, guid, true)
		{
		}

		public BarManagerCategory(string name, Guid guid, bool visible)
		{
			Name = name;
			Guid = guid;
			Visible = visible;
		}

		public string Name { get; private set; }
		public Guid Guid { get; private set; }
		public bool Visible { get; set; }
	}

	public class BarManagerCategoryCollection : CollectionBase
	{
		public BarManagerCategory this[int index]
		{
			get { return (BarManagerCategory)List[index]; }
		}

		public int IndexOf(string name)
		{
			for (int i = 0; i < Count; i++)
				if (this[i].Name == name)
					return i;
			return -1;
		}

		public void AddRange(BarManagerCategory[] categories)
		{
			foreach (BarManagerCategory c in categories)
				List.Add(c);
		}
	}

	public class BarAndDockingController : Component, ISupportInitialize
	{
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		BarManagerProperties propertiesBar = new BarManagerProperties();

		public BarAndDockingController(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public UserLookAndFeel LookAndFeel
		{
			get { return lookAndFeel; }
		}
		public string PaintStyleName { get; set; }
		public BarManagerProperties PropertiesBar
		{
			get { return propertiesBar; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class BarManagerProperties
	{
		public bool AllowLinkLighting { get; set; }
		public AnimationType MenuAnimationType { get; set; }
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; }
		public bool DisableClose { get; set; }
		public bool DisableCustomization { get; set; }
		public bool DrawDragBorder { get; set; }
		public bool Hidden { get; set; }
		public bool UseWholeRow { get; set; }
	}

	public enum AnimationType
	{
		Default,
		System
	}

	public enum BarButtonStyle
	{
		Default,
		Check,
		DropDown
	}

	[Flags]
	public enum BarCanDockStyle
	{
		Top = 1,
		Bottom = 2
	}

	public enum BarDockStyle
	{
		None,
		Left,
		Top,
		Right,
		Bottom
	}

	public enum BarItemPaintStyle
	{
		Standard,
		Caption,
		CaptionInMenu,
		CaptionGlyph
	}

	public enum BarItemVisibility
	{
		Always,
		Never,
		OnlyInCustomizing,
		OnlyInRuntime
	}

	[Flags]
	public enum BarLinkUserDefines
	{
		None = 0,
		PaintStyle = 1,
		Width = 2
	}

	public enum BarStaticItemSize
	{
		None,
		Content,
		Spring
	}
}
