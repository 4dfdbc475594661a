// Stand-in for DevExpress (DevExpress.XtraEditors): drop-down editors on a ComboBox, a DateTimePicker or a drop-down panel.
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class PopupBaseEdit : ButtonEdit
	{
		public virtual void ShowPopup()
		{
			ComboBox combo = Inner as ComboBox;
			if (combo != null)
				combo.DroppedDown = true;
		}

		protected override void OnButtonClick(EditorButton button)
		{
			base.OnButtonClick(button);
			if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.Down)
				ShowPopup();
		}

		/// <summary>As in DevExpress, keys in the combo box's open list only move its highlight: Enter or a click chooses as the list closes, Escape leaves the value; Enter and Escape close only the list, not the form.</summary>
		protected void ListChooses(ComboBox combo, EventHandler choose)
		{
			bool chosen = false;
			combo.PreviewKeyDown += delegate(object s, PreviewKeyDownEventArgs e)
			{
				if (combo.DroppedDown && (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape))
				{
					e.IsInputKey = true;
					chosen = e.KeyCode == Keys.Enter;
				}
			};
			combo.SelectionChangeCommitted += delegate { chosen = combo.DroppedDown; };
			combo.DropDownClosed += delegate
			{
				if (chosen)
					choose(combo, EventArgs.Empty);
				else
					Show(ShowValue);
				chosen = false;
			};
		}
	}

	public class ComboBoxEdit : PopupBaseEdit
	{
		public ComboBoxEdit()
		{
			ComboBox combo = (ComboBox)Inner;
			EventHandler changed = delegate
			{
				if (combo.DroppedDown)
					return;
				if (combo.SelectedIndex >= 0)
					UserEdit(ValueOf(combo.SelectedItem));
				if (SelectedIndexChanged != null)
					SelectedIndexChanged(this, EventArgs.Empty);
			};
			combo.SelectedIndexChanged += changed;
			ListChooses(combo, changed);
			// Typed text that equals an item selects that item, which selects the whole text: the caret stays where the typing left it.
			combo.TextUpdate += delegate
			{
				int caret = combo.SelectionStart;
				UserEdit(combo.Text);
				combo.Select(caret, 0);
			};
		}

		public new RepositoryItemComboBox Properties
		{
			get { return (RepositoryItemComboBox)base.Properties; }
		}
		public int SelectedIndex
		{
			get { return ((ComboBox)Inner).SelectedIndex; }
			set { SelectedItem = value < 0 ? null : Properties.Items[value]; }
		}
		public object SelectedItem
		{
			get { return SelectedIndex < 0 ? null : Properties.Items[SelectedIndex]; }
			set { EditValue = value == null ? null : ValueOf(value); }
		}

		public event EventHandler SelectedIndexChanged;

		protected override Control CreateInner()
		{
			return new ComboBox();
		}

		protected override RepositoryItem CreateProperties()
		{
			return new RepositoryItemComboBox();
		}

		/// <summary>The edit value that an item of Properties.Items stands for.</summary>
		protected virtual object ValueOf(object item)
		{
			return item;
		}

		protected override void ApplyProperties()
		{
			ComboBox combo = (ComboBox)Inner;
			combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			combo.Enabled = !Properties.ReadOnly;
			if (Properties.DropDownRows > 0)
				combo.MaxDropDownItems = Properties.DropDownRows;
			combo.Items.Clear();
			foreach (object item in Properties.Items)
				combo.Items.Add(item);
			base.ApplyProperties();
		}

		protected override void ShowValue()
		{
			ComboBox combo = (ComboBox)Inner;
			int index = -1;
			for (int i = 0; i < Properties.Items.Count && index < 0; i++)
				if (Equals(ValueOf(Properties.Items[i]), EditValue))
					index = i;
			combo.SelectedIndex = index;
			if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown)
				combo.Text = Properties.GetDisplayText(EditValue);
		}
	}

	public class ImageComboBoxEdit : ComboBoxEdit
	{
		public new RepositoryItemImageComboBox Properties
		{
			get { return (RepositoryItemImageComboBox)base.Properties; }
		}

		protected override RepositoryItem CreateProperties()
		{
			return new RepositoryItemImageComboBox();
		}

		protected override object ValueOf(object item)
		{
			ImageComboBoxItem i = item as ImageComboBoxItem;
			return i != null ? i.Value : item;
		}

		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			((ComboBox)Inner).DropDownStyle = ComboBoxStyle.DropDownList;
			base.ShowValue();
		}
	}

	public class LookUpEdit : PopupBaseEdit
	{
		public LookUpEdit()
		{
			ComboBox combo = (ComboBox)Inner;
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			EventHandler changed = delegate
			{
				if (combo.SelectedIndex >= 0 && !combo.DroppedDown)
					UserEdit(RepositoryItemLookUpEditBase.GetMember(Properties.GetRows()[combo.SelectedIndex], Properties.ValueMember));
			};
			combo.SelectedIndexChanged += changed;
			ListChooses(combo, changed);
			// The list shows the data source's rows as they are when it opens.
			combo.DropDown += delegate { ApplyProperties(); };
		}

		public new RepositoryItemLookUpEdit Properties
		{
			get { return (RepositoryItemLookUpEdit)base.Properties; }
		}

		protected override Control CreateInner()
		{
			return new ComboBox();
		}

		protected override RepositoryItem CreateProperties()
		{
			return new RepositoryItemLookUpEdit();
		}

		protected override void ApplyProperties()
		{
			ComboBox combo = (ComboBox)Inner;
			combo.Enabled = !Properties.ReadOnly;
			Fill();
			base.ApplyProperties();
		}

		void Fill()
		{
			ComboBox combo = (ComboBox)Inner;
			combo.Items.Clear();
			foreach (object row in Properties.GetRows())
				combo.Items.Add(Convert.ToString(RepositoryItemLookUpEditBase.GetMember(row, Properties.DisplayMember)));
		}

		protected override void ShowValue()
		{
			int index = EditValue == null ? -1 : Properties.FindRow(EditValue);
			// A row added to the data source since the list was filled.
			if (index >= ((ComboBox)Inner).Items.Count)
				Fill();
			((ComboBox)Inner).SelectedIndex = index;
		}
	}

	public class DateEdit : PopupBaseEdit
	{
		public DateEdit()
		{
			DateTimePicker picker = (DateTimePicker)Inner;
			picker.ShowCheckBox = true;
			picker.Checked = false;
			// Mono draws the calendar's days in cells one font height high, and skips every one whose line is taller: at the default 8.25 points no day shows, at 8 they all do.
			picker.CalendarFont = new System.Drawing.Font(picker.CalendarFont.FontFamily, 8);
			// As a DevExpress popup, the calendar stays on the screen: without room on its right it opens to the left.
			picker.GotFocus += delegate
			{
				using (MonthCalendar calendar = new MonthCalendar())
				{
					calendar.Font = picker.CalendarFont;
					picker.DropDownAlign = picker.PointToScreen(System.Drawing.Point.Empty).X + calendar.Width > Screen.FromControl(picker).WorkingArea.Right ? LeftRightAlignment.Right : LeftRightAlignment.Left;
				}
			};
			picker.ValueChanged += delegate { UserEdit(picker.Checked ? (object)picker.Value : null); };
		}

		public new RepositoryItemDateEdit Properties
		{
			get { return (RepositoryItemDateEdit)base.Properties; }
		}

		// The calendar that a press on the picker drops takes the focus: the edit goes on.
		protected override void OnLeave(EventArgs e)
		{
			if (MouseButtons == MouseButtons.None || !Inner.ClientRectangle.Contains(Inner.PointToClient(MousePosition)))
				base.OnLeave(e);
		}

		protected override Control CreateInner()
		{
			return new DateTimePicker();
		}

		protected override RepositoryItem CreateProperties()
		{
			return new RepositoryItemDateEdit();
		}

		protected override void ApplyProperties()
		{
			DateTimePicker picker = (DateTimePicker)Inner;
			string format = Properties.DisplayFormat.FormatString;
			picker.Format = string.IsNullOrEmpty(format) ? DateTimePickerFormat.Short : DateTimePickerFormat.Custom;
			picker.CustomFormat = format;
			picker.Enabled = !Properties.ReadOnly;
			base.ApplyProperties();
		}

		protected override void ShowValue()
		{
			DateTimePicker picker = (DateTimePicker)Inner;
			picker.Checked = EditValue is DateTime;
			if (EditValue is DateTime)
				picker.Value = (DateTime)EditValue;
		}
	}

	public class PopupContainerEdit : PopupBaseEdit
	{
		public new RepositoryItemPopupContainerEdit Properties
		{
			get { return (RepositoryItemPopupContainerEdit)base.Properties; }
		}

		protected override RepositoryItem CreateProperties()
		{
			return new RepositoryItemPopupContainerEdit();
		}

		public override void ShowPopup()
		{
			Control popup = Properties.PopupControl;
			if (popup == null)
				return;
			Properties.RaisePopup(this);
			popup.Visible = true;
			// A borderless form owned by the editor's form: under Mono a ToolStripDropDown never gets the keyboard.
			Form dropDown = new Form();
			dropDown.FormBorderStyle = FormBorderStyle.None;
			dropDown.ShowInTaskbar = false;
			dropDown.StartPosition = FormStartPosition.Manual;
			dropDown.Location = PointToScreen(new System.Drawing.Point(0, Height));
			dropDown.Size = new System.Drawing.Size(Math.Max(Width, popup.Width), popup.Height);
			dropDown.Left = Math.Max(0, Math.Min(dropDown.Left, Screen.FromControl(this).WorkingArea.Right - dropDown.Width));
			// As in DevExpress, a popup without room under its editor opens above it.
			if (dropDown.Bottom > Screen.FromControl(this).WorkingArea.Bottom)
				dropDown.Top = Math.Max(0, PointToScreen(System.Drawing.Point.Empty).Y - dropDown.Height);
			popup.Location = System.Drawing.Point.Empty;
			dropDown.Controls.Add(popup);
			dropDown.KeyPreview = true;
			dropDown.KeyDown += delegate(object s, KeyEventArgs k) { if (k.KeyCode == Keys.Escape) dropDown.Close(); };
			dropDown.Deactivate += delegate { dropDown.Close(); };
			OuterClick outerClick = new OuterClick(dropDown);
			Application.AddMessageFilter(outerClick);
			dropDown.FormClosing += delegate
			{
				Application.RemoveMessageFilter(outerClick);
				EndEdits(popup);
				// The popup control outlives the form.
				dropDown.Controls.Remove(popup);
				CloseUpEventArgs e = new CloseUpEventArgs(EditValue);
				Properties.RaiseCloseUp(this, e);
				if (e.AcceptValue)
					UserEdit(e.Value);
			};
			dropDown.Show(FindForm());
			// Active at once, as the first click into it would activate it and move the focus to its first control.
			dropDown.Activate();
		}

		// Grids in the popup keep what was typed, in their new item row too, as when their focus leaves.
		static void EndEdits(Control control)
		{
			DataGridView grid = control as DataGridView;
			// A cell's own editor posts its value when the focus leaves it for the grid.
			if (grid != null && grid.ContainsFocus)
				grid.Focus();
			if (grid != null && grid.EndEdit() && grid.DataSource != null)
				((CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember]).EndCurrentEdit();
			foreach (Control child in control.Controls)
				EndEdits(child);
			if (control is XtraGrid.GridControl)
				((XtraGrid.GridControl)control).PostNewRow();
		}

		// Closes the popup form on a mouse press outside it; without a window manager it is never deactivated.
		class OuterClick : IMessageFilter
		{
			readonly Form form;

			public OuterClick(Form form)
			{
				this.form = form;
			}

			public bool PreFilterMessage(ref Message m)
			{
				const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204;
				if (m.Msg != WM_LBUTTONDOWN && m.Msg != WM_RBUTTONDOWN)
					return false;
				Control target = Control.FromHandle(m.HWnd);
				if (target == null || target.FindForm() != form)
					form.Close();
				return false;
			}
		}
	}
}
