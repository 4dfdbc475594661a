// Stand-in for DevExpress (DevExpress.XtraEditors): CheckEdit on a CheckBox, RadioGroup on radio buttons.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class CheckEdit : BaseEdit
	{
		public CheckEdit()
		{
			CheckBox box = new CheckBox();
			Host(box);
			// CheckedChanged follows the user's clicks, with the new state.
			box.CheckedChanged += delegate
			{
				bool was = Checked;
				UserEdit(box.Checked);
				if (Checked != was)
					Properties.RaiseCheckedChanged(this);
			};
			EditValue = false;
		}

		public new RepositoryItemCheckEdit Properties
		{
			get { return (RepositoryItemCheckEdit)base.Properties; }
		}
		public bool Checked
		{
			get { return EditValue is bool && (bool)EditValue; }
			set { EditValue = value; }
		}

		protected override RepositoryItem CreateProperties()
		{
			return new RepositoryItemCheckEdit();
		}

		protected override void ApplyProperties()
		{
			CheckBox box = (CheckBox)Inner;
			box.Text = Properties.Caption;
			box.AutoCheck = !Properties.ReadOnly;
			base.ApplyProperties();
		}

		protected override void ShowValue()
		{
			((CheckBox)Inner).Checked = Checked;
		}
	}

	public class RadioGroup : BaseEdit
	{
		public RadioGroup()
		{
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.AutoScroll = true;
			Host(panel);
		}

		public new RepositoryItemRadioGroup Properties
		{
			get { return (RepositoryItemRadioGroup)base.Properties; }
		}

		protected override RepositoryItem CreateProperties()
		{
			return new RepositoryItemRadioGroup();
		}

		protected override void ApplyProperties()
		{
			Inner.Controls.Clear();
			foreach (RadioGroupItem item in Properties.Items)
			{
				RadioButton radio = new RadioButton();
				radio.Text = item.Description;
				radio.AutoSize = true;
				radio.Tag = item;
				radio.Enabled = !Properties.ReadOnly;
				radio.CheckedChanged += delegate(object s, EventArgs e)
				{
					RadioButton r = (RadioButton)s;
					if (r.Checked)
						UserEdit(((RadioGroupItem)r.Tag).Value);
				};
				Inner.Controls.Add(radio);
			}
			base.ApplyProperties();
		}

		protected override void ShowValue()
		{
			foreach (RadioButton radio in Inner.Controls)
			{
				RadioGroupItem item = (RadioGroupItem)radio.Tag;
				radio.Checked = Equals(item.Value, EditValue);
				radio.Text = item.Description;
			}
		}
	}
}
