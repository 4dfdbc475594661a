// Stand-in for DevExpress (DevExpress.XtraEditors): base of the editors, a control hosting one standard WinForms control.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class BaseEdit : Control
	{
		RepositoryItem properties;
		object editValue;
		bool showing;
		protected Control Inner;

		public RepositoryItem Properties
		{
			get
			{
				if (properties == null)
					SetProperties(CreateProperties());
				return properties;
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
				Show(ShowValue);
				OnEditValueChanged(EventArgs.Empty);
			}
		}

		public event EventHandler EditValueChanged;

		/// <summary>True once the user changed the value; an in-place editor posts its value only then.</summary>
		public bool IsModified { get; set; }

		protected override Size DefaultSize
		{
			get { return new Size(100, 20); }
		}

		/// <summary>Makes the editor use the given settings (stand-in helper).</summary>
		public void SetProperties(RepositoryItem item)
		{
			if (properties != null)
				properties.PropertiesChanged -= PropertiesChanged;
			properties = item;
			item.PropertiesChanged += PropertiesChanged;
			PropertiesChanged(item, EventArgs.Empty);
		}

		void PropertiesChanged(object sender, EventArgs e)
		{
			if (Inner != null)
				Show(ApplyProperties);
		}

		protected virtual RepositoryItem CreateProperties()
		{
			return new RepositoryItemTextEdit();
		}

		/// <summary>Puts the control that shows and edits the value inside the editor.</summary>
		protected void Host(Control c)
		{
			Inner = c;
			c.Dock = DockStyle.Fill;
			Controls.Add(c);
			c.Click += delegate { OnClick(EventArgs.Empty); };
			c.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); };
			c.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(e); };
			c.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(e); };
			c.MouseEnter += delegate { OnMouseEnter(EventArgs.Empty); };
			c.MouseLeave += delegate { OnMouseLeave(EventArgs.Empty); };
			c.MouseHover += delegate { OnMouseHover(EventArgs.Empty); };
			c.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
		}

		/// <summary>Passes the focus to the hosted control, which takes the keys, as DevExpress' editor does.</summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (Inner != null)
				Inner.Focus();
		}

		/// <summary>Shows the settings of Properties on the hosted control.</summary>
		protected virtual void ApplyProperties()
		{
			ShowValue();
		}

		/// <summary>Shows EditValue on the hosted control.</summary>
		protected virtual void ShowValue()
		{
		}

		/// <summary>Runs m as the editor showing its value, which is no edit of the user's.</summary>
		protected void Show(MethodInvoker m)
		{
			bool was = showing;
			showing = true;
			try
			{
				m();
			}
			finally
			{
				showing = was;
			}
		}

		/// <summary>Takes a value the user entered, unless EditValueChanging cancels it.</summary>
		protected void UserEdit(object value)
		{
			if (showing)
				return;
			ChangingEventArgs e = new ChangingEventArgs(editValue, value);
			Properties.RaiseEditValueChanging(this, e);
			if (e.Cancel)
				Show(ShowValue);
			else if (!Equals(editValue, e.NewValue))
			{
				EditValue = e.NewValue;
				IsModified = true;
			}
		}

		protected virtual void OnEditValueChanged(EventArgs e)
		{
			if (EditValueChanged != null)
				EditValueChanged(this, e);
		}
	}

	internal class ProgressBarEdit : BaseEdit
	{
		public ProgressBarEdit()
		{
			Host(new ProgressBar());
		}

		protected override void ShowValue()
		{
			int v;
			if (int.TryParse(Convert.ToString(EditValue), out v))
				((ProgressBar)Inner).Value = Math.Max(0, Math.Min(100, v));
		}
	}
}
