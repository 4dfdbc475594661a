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
	}

	public class ComboBoxEdit : PopupBaseEdit
	{
		public ComboBoxEdit()
		{
			ComboBox combo = (ComboBox)Inner;
			combo.SelectedIndexChanged += delegate
			{
				if (combo.SelectedIndex >= 0)
					UserEdit(ValueOf(combo.SelectedItem));
				if (SelectedIndexChanged != null)
					SelectedIndexChanged(this, EventArgs.Empty);
			};
			combo.TextUpdate += delegate { UserEdit(combo.Text); };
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
			combo.SelectedIndexChanged += delegate
			{
				if (combo.SelectedIndex >= 0)
					UserEdit(RepositoryItemLookUpEditBase.GetMember(Properties.GetRows()[combo.SelectedIndex], Properties.ValueMember));
			};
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
			combo.Items.Clear();
			foreach (object row in Properties.GetRows())
				combo.Items.Add(Convert.ToString(RepositoryItemLookUpEditBase.GetMember(row, Properties.DisplayMember)));
			base.ApplyProperties();
		}

		protected override void ShowValue()
		{
			((ComboBox)Inner).SelectedIndex = EditValue == null ? -1 : Properties.FindRow(EditValue);
		}
	}

	public class DateEdit : PopupBaseEdit
	{
		public DateEdit()
		{
			DateTimePicker picker = (DateTimePicker)Inner;
			picker.ShowCheckBox = true;
			picker.Checked = false;
			picker.ValueChanged += delegate { UserEdit(picker.Checked ? (object)picker.Value : null); };
		}

		public new RepositoryItemDateEdit Properties
		{
			get { return (RepositoryItemDateEdit)base.Properties; }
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
			ToolStripDropDown dropDown = new ToolStripDropDown();
			ToolStripControlHost host = new ToolStripControlHost(popup);
			host.AutoSize = false;
			host.Size = new System.Drawing.Size(Math.Max(Width, popup.Width), popup.Height);
			dropDown.Items.Add(host);
			dropDown.Closed += delegate
			{
				CloseUpEventArgs e = new CloseUpEventArgs(EditValue);
				Properties.RaiseCloseUp(this, e);
				if (e.AcceptValue)
					UserEdit(e.Value);
			};
			dropDown.Show(this, 0, Height);
		}
	}
}
