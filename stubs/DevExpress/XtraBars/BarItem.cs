// Stand-in for DevExpress (DevExpress.XtraBars): bar items; every link of an item is shown as a ToolStripItem.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public class BarItem : Component
	{
		string caption = "", hint = "";
		bool enabled = true;
		Image glyph;
		int imageIndex = -1, width;
		BarItemPaintStyle paintStyle;
		BarItemVisibility visibility;
		BarItemLinkCollection links = new BarItemLinkCollection();
		internal BarManager Manager;

		public string Caption
		{
			get { return caption; }
			set { caption = value; Update(); }
		}
		public Guid CategoryGuid { get; set; }
		public string Description { get; set; }
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; Update(); }
		}
		public Image Glyph
		{
			get { return glyph; }
			set { glyph = value; Update(); }
		}
		public string Hint
		{
			get { return hint; }
			set { hint = value; Update(); }
		}
		public int Id { get; set; }
		public int ImageIndex
		{
			get { return imageIndex; }
			set { imageIndex = value; Update(); }
		}
		public BarShortcut ItemShortcut { get; set; }
		public BarItemLinkCollection Links
		{
			get { return links; }
		}
		public string Name { get; set; }
		public BarItemPaintStyle PaintStyle
		{
			get { return paintStyle; }
			set { paintStyle = value; Update(); }
		}
		public BarItemVisibility Visibility
		{
			get { return visibility; }
			set { visibility = value; Update(); }
		}
		public int Width
		{
			get { return width; }
			set { width = value; Update(); }
		}

		public event ItemClickEventHandler ItemClick;

		/// <summary>Shows the item's state on the ToolStripItems of its links.</summary>
		protected void Update()
		{
			foreach (BarItemLink link in links)
				if (link.ToolItem != null)
					Apply(link.ToolItem, link);
		}

		internal virtual ToolStripItem CreateToolItem(BarItemLink link, bool inMenu)
		{
			ToolStripItem t = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			t.Click += delegate { OnClick(link); };
			return t;
		}

		internal virtual void Apply(ToolStripItem t, BarItemLink link)
		{
			t.ToolTipText = hint;
			t.Enabled = enabled;
			bool available = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
			if (t.Available != available)
			{
				t.Available = available;
				// Mono lays the strip out again only when asked: an item shown later had no place on it.
				if (t.Owner != null)
					t.Owner.PerformLayout();
			}
			int w = link.UserWidth > 0 ? link.UserWidth : width;
			if (w > 0 && !(t is ToolStripMenuItem))
			{
				t.AutoSize = false;
				t.Width = w;
			}
			if (t is ToolStripControlHost)
				return;
			t.Text = caption;
			Image image = glyph;
			object images = Manager != null ? Manager.Images : null;
			if (image == null && images is ImageList && imageIndex >= 0 && imageIndex < ((ImageList)images).Images.Count)
				image = ((ImageList)images).Images[imageIndex];
			if (image == null && images is DevExpress.Utils.ImageCollection && imageIndex >= 0 && imageIndex < ((DevExpress.Utils.ImageCollection)images).Images.Count)
				image = ((DevExpress.Utils.ImageCollection)images).Images[imageIndex];
			t.Image = image;
			BarItemPaintStyle style = link.Info != null && link.Info.UserPaintStyle != BarItemPaintStyle.Standard ? link.Info.UserPaintStyle : paintStyle;
			if (!(t is ToolStripMenuItem) && image != null)
				t.DisplayStyle = style == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
			ToolStripMenuItem menuItem = t as ToolStripMenuItem;
			if (menuItem != null && ItemShortcut != null && ToolStripManager.IsValidShortcut(ItemShortcut.Key))
				menuItem.ShortcutKeys = ItemShortcut.Key;
		}

		internal virtual void OnClick(BarItemLink link)
		{
			if (ItemClick != null)
				ItemClick(this, new ItemClickEventArgs(this, link));
		}
	}

	public class BarButtonItem : BarItem
	{
		bool down;

		public bool ActAsDropDown { get; set; }
		public BarButtonStyle ButtonStyle { get; set; }
		public bool Down
		{
			get { return down; }
			set { down = value; Update(); }
		}

		internal override void Apply(ToolStripItem t, BarItemLink link)
		{
			base.Apply(t, link);
			if (t is ToolStripButton)
				((ToolStripButton)t).Checked = down;
			else
				((ToolStripMenuItem)t).Checked = down;
		}

		internal override void OnClick(BarItemLink link)
		{
			if (ButtonStyle == BarButtonStyle.Check)
				Down = !down;
			base.OnClick(link);
		}
	}

	public class BarCheckItem : BarItem
	{
		bool isChecked;

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				Update();
				if (CheckedChanged != null)
					CheckedChanged(this, new ItemClickEventArgs(this, null));
			}
		}

		public event ItemClickEventHandler CheckedChanged;

		internal override void Apply(ToolStripItem t, BarItemLink link)
		{
			base.Apply(t, link);
			if (t is ToolStripButton)
				((ToolStripButton)t).Checked = isChecked;
			else
				((ToolStripMenuItem)t).Checked = isChecked;
		}

		internal override void OnClick(BarItemLink link)
		{
			Checked = !isChecked;
			base.OnClick(link);
		}
	}

	public class BarStaticItem : BarItem
	{
		public BarStaticItemSize AutoSize { get; set; }
		public BorderStyles Border { get; set; }
		public Font OwnFont { get; set; }
		public StringAlignment TextAlignment { get; set; }
		public bool UseOwnFont { get; set; }

		internal override ToolStripItem CreateToolItem(BarItemLink link, bool inMenu)
		{
			ToolStripItem t = link.Bar != null && link.Bar.Strip is StatusStrip ? new ToolStripStatusLabel() : new ToolStripLabel();
			t.Click += delegate { OnClick(link); };
			return t;
		}

		internal override void Apply(ToolStripItem t, BarItemLink link)
		{
			base.Apply(t, link);
			if (UseOwnFont && OwnFont != null)
				t.Font = OwnFont;
			t.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
			if (t is ToolStripStatusLabel)
				((ToolStripStatusLabel)t).Spring = AutoSize == BarStaticItemSize.Spring;
		}
	}

	public class BarEditItem : BarItem
	{
		RepositoryItem edit;
		object editValue;

		public bool AutoFillWidth { get; set; }
		public RepositoryItem Edit
		{
			get { return edit; }
			set
			{
				edit = value;
				if (Manager != null)
					Manager.Rebuild();
			}
		}
		public object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value))
					return;
				editValue = value;
				Update();
				if (EditValueChanged != null)
					EditValueChanged(this, EventArgs.Empty);
			}
		}
		public bool SaveEditValue { get; set; }

		public event EventHandler EditValueChanged;

		internal override ToolStripItem CreateToolItem(BarItemLink link, bool inMenu)
		{
			if (edit == null)
				return new ToolStripLabel();
			BaseEdit editor = edit.CreateEditor();
			editor.EditValue = editValue;
			editor.EditValueChanged += delegate { EditValue = editor.EditValue; };
			Control shown = editor;
			BarItemPaintStyle style = link.Info != null && link.Info.UserPaintStyle != BarItemPaintStyle.Standard ? link.Info.UserPaintStyle : PaintStyle;
			if (style == BarItemPaintStyle.Caption || style == BarItemPaintStyle.CaptionGlyph)
			{
				// The caption stands before the editor.
				Label label = new Label();
				label.AutoSize = true;
				label.Dock = DockStyle.Left;
				label.TextAlign = ContentAlignment.MiddleLeft;
				label.Padding = new Padding(0, 0, 4, 0);
				editor.Dock = DockStyle.Fill;
				shown = new Control();
				shown.Height = editor.Height;
				shown.Controls.AddRange(new Control[] { editor, label });
			}
			ToolStripControlHost host = new ToolStripControlHost(shown);
			host.AutoSize = false;
			if (!inMenu)
				host.OwnerChanged += delegate
				{
					if (host.Owner != null)
						host.Owner.Layout += delegate { Fit(host, link); };
				};
			return host;
		}

		internal override void Apply(ToolStripItem t, BarItemLink link)
		{
			base.Apply(t, link);
			ToolStripControlHost host = t as ToolStripControlHost;
			if (host == null)
				return;
			Control editor = host.Control;
			if (!(editor is BaseEdit))
			{
				editor.Controls[1].Text = Caption;
				editor = editor.Controls[0];
			}
			((BaseEdit)editor).EditValue = editValue;
			Fit(host, link);
		}

		/// <summary>The editor is Width wide (100 by default) after its caption; an AutoFillWidth editor on a bar takes the bar's free width.</summary>
		void Fit(ToolStripControlHost host, BarItemLink link)
		{
			int w = (link.UserWidth > 0 ? link.UserWidth : Width > 0 ? Width : 100) + (host.Control is BaseEdit ? 0 : host.Control.Controls[1].Width);
			if (AutoFillWidth && host.Owner != null && !host.IsOnDropDown)
			{
				int free = host.Owner.DisplayRectangle.Width - host.Margin.Horizontal;
				foreach (ToolStripItem t in host.Owner.Items)
					if (t != host && t.Available)
						free -= t.Width + t.Margin.Horizontal;
				w = Math.Max(w, free);
			}
			host.Width = w;
		}
	}

	public class BarLinkContainerItem : BarItem
	{
		LinksInfo linksPersistInfo = new LinksInfo();
		BarItemLinkCollection itemLinks = new BarItemLinkCollection();

		public BarLinkContainerItem()
		{
			itemLinks.Owner = this;
			linksPersistInfo.Changed += delegate { if (Manager != null) Manager.Rebuild(); };
		}

		public BarItemLinkCollection ItemLinks
		{
			get { return itemLinks; }
		}
		public LinksInfo LinksPersistInfo
		{
			get { return linksPersistInfo; }
		}

		internal override ToolStripItem CreateToolItem(BarItemLink link, bool inMenu)
		{
			ToolStripDropDownItem t = inMenu || link.Bar == null || link.Bar.Strip is MenuStrip ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			itemLinks.ClearLinks();
			// The links of a sub menu belong to no bar.
			link.Manager.Fill(t.DropDownItems, linksPersistInfo, itemLinks, null, true);
			t.Click += delegate { OnClick(link); };
			return t;
		}
	}

	public class BarSubItem : BarLinkContainerItem
	{
	}

	public class BarToolbarsListItem : BarItem
	{
		internal override ToolStripItem CreateToolItem(BarItemLink link, bool inMenu)
		{
			ToolStripMenuItem t = new ToolStripMenuItem();
			ArrayList shown = new ArrayList();
			if (link.Bar == null)
			{
				// In a sub menu the bars are listed in place of the link, as DevExpress lists them.
				t.OwnerChanged += delegate
				{
					ToolStripDropDown menu = t.Owner as ToolStripDropDown;
					if (menu != null)
						menu.Opening += delegate { List(link, menu.Items, menu.Items.IndexOf(t) + 1, shown); };
				};
				return t;
			}
			t.DropDownItems.Add(new ToolStripSeparator());
			t.DropDownOpening += delegate
			{
				t.DropDownItems.Clear();
				List(link, t.DropDownItems, 0, shown);
			};
			return t;
		}

		internal override void Apply(ToolStripItem t, BarItemLink link)
		{
			base.Apply(t, link);
			if (link.Bar == null)
				t.Available = false;
		}

		void List(BarItemLink link, ToolStripItemCollection items, int at, ArrayList shown)
		{
			foreach (ToolStripItem old in shown)
				items.Remove(old);
			shown.Clear();
			foreach (Bar bar in link.Manager.Bars)
			{
				if (bar.OptionsBar.Hidden)
					continue;
				Bar b = bar.ShownBy();
				ToolStripMenuItem i = new ToolStripMenuItem(bar.Text);
				i.Checked = b.Visible;
				i.Click += delegate { b.Visible = !b.Visible; };
				items.Insert(at + shown.Count, i);
				shown.Add(i);
			}
		}
	}

	public class BarItemLink
	{
		internal BarItemLink(BarItem item, LinkPersistInfo info, Bar bar, BarItemLinkCollection links, BarManager manager)
		{
			Item = item;
			Info = info;
			Bar = bar;
			Links = links;
			Manager = manager;
		}

		internal LinkPersistInfo Info;
		internal ToolStripItem ToolItem;

		public Bar Bar { get; private set; }
		public BarItem Item { get; private set; }
		public BarItemLinkCollection Links { get; private set; }
		public BarManager Manager { get; private set; }
		public BarLinkUserDefines UserDefine { get; set; }
		public int UserWidth
		{
			get { return userWidth; }
			set { userWidth = value; if (ToolItem != null) Item.Apply(ToolItem, this); }
		}
		int userWidth;
	}

	public class BarItemLinkCollection : CollectionBase
	{
		internal BarLinkContainerItem Owner;

		public BarItemLink this[int index]
		{
			get { return (BarItemLink)List[index]; }
		}

		public event CollectionChangeEventHandler CollectionChanged;

		public BarItemLink Add(BarItem item)
		{
			LinkPersistInfo info = new LinkPersistInfo(item);
			if (Owner != null)
				Owner.LinksPersistInfo.Add(info);
			foreach (BarItemLink link in List)
				if (link.Info == info)
					return link;
			BarItemLink added = new BarItemLink(item, info, null, this, Owner != null ? Owner.Manager : null);
			AddLink(added);
			return added;
		}

		internal void AddLink(BarItemLink link)
		{
			InnerList.Add(link);
			if (CollectionChanged != null)
				CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, link));
		}

		internal void ClearLinks()
		{
			InnerList.Clear();
		}

		// The owner shows its persisted links: they go with the links.
		protected override void OnClear()
		{
			if (Owner != null)
				Owner.LinksPersistInfo.Clear();
		}

		/// <summary>Takes off the links of one manager's bars, leaving those of others (merged tool bars).</summary>
		internal void ClearLinks(BarManager manager)
		{
			for (int i = InnerList.Count - 1; i >= 0; i--)
				if (((BarItemLink)InnerList[i]).Manager == manager)
					InnerList.RemoveAt(i);
		}

		internal void RemoveLink(BarItemLink link)
		{
			InnerList.Remove(link);
		}
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item)
		{
			Item = item;
		}

		public LinkPersistInfo(BarItem item, bool beginGroup)
			: this(item)
		{
			BeginGroup = beginGroup;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
			: this(item)
		{
			UserPaintStyle = paintStyle;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool userChecked, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle)
			: this(item, beginGroup)
		{
			UserPaintStyle = paintStyle;
		}

		public bool BeginGroup { get; private set; }
		public BarItem Item { get; private set; }
		public BarItemPaintStyle UserPaintStyle { get; private set; }
	}

	public class LinksInfo : CollectionBase
	{
		internal event EventHandler Changed;

		public LinkPersistInfo this[int index]
		{
			get { return (LinkPersistInfo)List[index]; }
		}

		public int Add(LinkPersistInfo info)
		{
			return List.Add(info);
		}

		public void AddRange(LinkPersistInfo[] infos)
		{
			InnerList.AddRange(infos);
			OnChanged();
		}

		protected override void OnInsertComplete(int index, object value)
		{
			OnChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			OnChanged();
		}

		protected override void OnClearComplete()
		{
			OnChanged();
		}

		void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link)
		{
			Item = item;
			Link = link;
		}

		public BarItem Item { get; private set; }
		public BarItemLink Link { get; private set; }
	}

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class BarShortcut
	{
		public BarShortcut(Keys key)
		{
			Key = key;
		}

		public Keys Key { get; private set; }
	}
}
