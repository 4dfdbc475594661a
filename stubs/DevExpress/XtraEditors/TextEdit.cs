// Stand-in for DevExpress (DevExpress.XtraEditors): text editors on a TextBox: TextEdit, MemoEdit, ButtonEdit, SpinEdit, HyperLinkEdit.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class TextEdit : BaseEdit
	{
		public TextEdit()
		{
			Host(CreateInner());
			// Settings made at the user's first keystroke would show the value before it, and Mono's caret with it.
			SetProperties(CreateProperties());
			TextBox box = Inner as TextBox;
			if (box != null)
			{
				box.TextChanged += delegate { UserEdit(box.Text); };
				box.ContextMenuStrip = CreateMenu(box);
			}
		}

		public new RepositoryItemTextEdit Properties
		{
			get { return (RepositoryItemTextEdit)base.Properties; }
		}

		public override string Text
		{
			get { return Inner != null ? Inner.Text : base.Text; }
			set { EditValue = value; }
		}

		protected virtual Control CreateInner()
		{
			return new TextBox();
		}

		static ContextMenuStrip CreateMenu(TextBox box)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			menu.Opening += delegate
			{
				Localizer l = Localizer.Active;
				menu.Items.Clear();
				menu.Items.Add(l.GetLocalizedString(StringId.TextEditMenuUndo), null, delegate { box.Undo(); }).Enabled = box.CanUndo && !box.ReadOnly;
				menu.Items.Add(new ToolStripSeparator());
				menu.Items.Add(l.GetLocalizedString(StringId.TextEditMenuCut), null, delegate { box.Cut(); }).Enabled = !box.ReadOnly;
				menu.Items.Add(l.GetLocalizedString(StringId.TextEditMenuCopy), null, delegate { box.Copy(); });
				menu.Items.Add(l.GetLocalizedString(StringId.TextEditMenuPaste), null, delegate { box.Paste(); }).Enabled = !box.ReadOnly;
				menu.Items.Add(l.GetLocalizedString(StringId.TextEditMenuDelete), null, delegate { box.SelectedText = ""; }).Enabled = !box.ReadOnly;
				menu.Items.Add(new ToolStripSeparator());
				menu.Items.Add(l.GetLocalizedString(StringId.TextEditMenuSelectAll), null, delegate { box.SelectAll(); });
			};
			return menu;
		}

		protected override RepositoryItem CreateProperties()
		{
			return new RepositoryItemTextEdit();
		}

		protected override void ApplyProperties()
		{
			TextBox box = Inner as TextBox;
			if (box != null)
			{
				box.ReadOnly = Properties.ReadOnly;
				box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
				box.PasswordChar = Properties.PasswordChar;
				box.HideSelection = Properties.HideSelection;
			}
			base.ApplyProperties();
		}

		protected override void ShowValue()
		{
			Inner.Text = EditValue == null && !Properties.ReadOnly ? "" : Properties.GetDisplayText(EditValue);
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit()
		{
			TextBox box = (TextBox)Inner;
			box.Multiline = true;
			box.AcceptsReturn = true;
			box.ScrollBars = ScrollBars.Vertical;
		}
	}

	public class ButtonEdit : TextEdit
	{
		FlowLayoutPanel buttonPanel = new FlowLayoutPanel();

		public ButtonEdit()
		{
			buttonPanel.Dock = DockStyle.Right;
			buttonPanel.AutoSize = true;
			buttonPanel.WrapContents = false;
			buttonPanel.Margin = Padding.Empty;
			Controls.Add(buttonPanel);
		}

		public new RepositoryItemButtonEdit Properties
		{
			get { return (RepositoryItemButtonEdit)base.Properties; }
		}

		public event ButtonPressedEventHandler ButtonClick;

		protected override RepositoryItem CreateProperties()
		{
			return new RepositoryItemButtonEdit();
		}

		protected override void ApplyProperties()
		{
			buttonPanel.Controls.Clear();
			foreach (EditorButton b in Properties.Buttons)
			{
				// Controls with their own drop-down arrow show no separate drop-down button.
				if (!(Inner is TextBoxBase) && (b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.Down))
					continue;
				Button button = new Button();
				string text = ButtonText(b.Kind);
				// Mono draws no text on a button lower than about 24 pixels: the editor draws it.
				button.Paint += delegate(object s, PaintEventArgs e)
				{
					Control c = (Control)s;
					TextRenderer.DrawText(e.Graphics, text, c.Font, c.ClientRectangle, c.Enabled ? c.ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				};
				button.Size = new Size(22, Math.Max(18, Height));
				button.Margin = Padding.Empty;
				button.Tag = b;
				button.Click += delegate(object s, EventArgs e) { OnButtonClick((EditorButton)((Control)s).Tag); };
				buttonPanel.Controls.Add(button);
			}
			TextBox box = Inner as TextBox;
			if (box != null && Properties.TextEditStyle != TextEditStyles.Standard)
				box.ReadOnly = true;
			base.ApplyProperties();
		}

		static string ButtonText(ButtonPredefines kind)
		{
			switch (kind)
			{
				case ButtonPredefines.Combo:
				case ButtonPredefines.Down:
					return "\u25BE";
				case ButtonPredefines.Plus:
					return "+";
				case ButtonPredefines.Delete:
					return "X";
				default:
					return "...";
			}
		}

		protected virtual void OnButtonClick(EditorButton button)
		{
			ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
			Properties.RaiseButtonClick(this, e);
			if (ButtonClick != null)
				ButtonClick(this, e);
		}
	}

	public class SpinEdit : ButtonEdit
	{
		public SpinEdit()
		{
			NumericUpDown box = (NumericUpDown)Inner;
			box.Minimum = decimal.MinValue;
			box.Maximum = decimal.MaxValue;
			box.ValueChanged += delegate { UserEdit(box.Value); };
		}

		protected override Control CreateInner()
		{
			return new NumericUpDown();
		}

		protected override void ShowValue()
		{
			decimal v;
			if (decimal.TryParse(Convert.ToString(EditValue), out v))
				((NumericUpDown)Inner).Value = v;
		}
	}

	public class HyperLinkEdit : ButtonEdit
	{
		public HyperLinkEdit()
		{
			LinkLabel link = (LinkLabel)Inner;
			link.ImageAlign = ContentAlignment.MiddleLeft;
			link.LinkClicked += delegate
			{
				OpenLinkEventArgs e = new OpenLinkEventArgs(EditValue);
				if (OpenLink != null)
					OpenLink(this, e);
				// Unless a handler took it, the link opens by itself (a web address in the browser).
				if (!e.Handled)
					try
					{
						System.Diagnostics.Process.Start(Convert.ToString(e.EditValue));
					}
					catch (Exception)
					{
					}
			};
		}

		public new RepositoryItemHyperLinkEdit Properties
		{
			get { return (RepositoryItemHyperLinkEdit)base.Properties; }
		}

		public event OpenLinkEventHandler OpenLink;

		protected override Control CreateInner()
		{
			return new LinkLabel();
		}

		protected override RepositoryItem CreateProperties()
		{
			return new RepositoryItemHyperLinkEdit();
		}

		protected override void ApplyProperties()
		{
			LinkLabel link = (LinkLabel)Inner;
			if (!Properties.LinkColor.IsEmpty)
				link.LinkColor = Properties.LinkColor;
			base.ApplyProperties();
			SetPadding();
		}

		/// <summary>The image is drawn in the editor's own left padding (on the link label it covered the text's start);
		/// Mono draws a link label's text only when it stands at the top left, so the top padding centres it.</summary>
		void SetPadding()
		{
			Padding = new Padding(Properties.Image != null ? Properties.Image.Width + 2 : 0, Math.Max(0, (Height - Inner.PreferredSize.Height) / 2), 0, 0);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (Inner != null)
				SetPadding();
		}

		protected override void ShowValue()
		{
			Inner.Text = Properties.GetDisplayText(EditValue);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Properties.Image != null)
				e.Graphics.DrawImage(Properties.Image, 0, (Height - Properties.Image.Height) / 2);
		}
	}
}
