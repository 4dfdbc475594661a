// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): editor settings shared by editors, and the factory of an editor control.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItem : Component, ISupportInitialize
	{
		AppearanceObject appearance = new AppearanceObject(), appearanceDisabled = new AppearanceObject(), appearanceFocused = new AppearanceObject();
		UserLookAndFeel lookAndFeel = new UserLookAndFeel();
		bool readOnly;

		public RepositoryItem()
		{
			AutoHeight = true;
			AllowFocused = true;
		}

		public bool AllowFocused { get; set; }
		public bool AutoHeight { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public string Name { get; set; }
		public AppearanceObject Appearance
		{
			get { return appearance; }
		}
		public AppearanceObject AppearanceDisabled
		{
			get { return appearanceDisabled; }
		}
		public AppearanceObject AppearanceFocused
		{
			get { return appearanceFocused; }
		}
		public UserLookAndFeel LookAndFeel
		{
			get { return lookAndFeel; }
		}
		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; OnPropertiesChanged(); }
		}

		public event ChangingEventHandler EditValueChanging;

		/// <summary>Raised when a setting that editors show has changed (stand-in helper).</summary>
		public event EventHandler PropertiesChanged;

		/// <summary>Creates an editor control that uses these settings (stand-in helper).</summary>
		public virtual BaseEdit CreateEditor()
		{
			return new TextEdit();
		}

		/// <summary>The text shown for a value, e.g. in a cell (stand-in helper).</summary>
		public virtual string GetDisplayText(object value)
		{
			return value == null || value is DBNull ? "" : value.ToString();
		}

		/// <summary>Raises EditValueChanging (stand-in helper).</summary>
		public void RaiseEditValueChanging(object sender, ChangingEventArgs e)
		{
			if (EditValueChanging != null)
				EditValueChanging(sender, e);
		}

		protected BaseEdit Bind(BaseEdit editor)
		{
			editor.SetProperties(this);
			return editor;
		}

		protected void OnPropertiesChanged()
		{
			if (PropertiesChanged != null)
				PropertiesChanged(this, EventArgs.Empty);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			OnPropertiesChanged();
		}
	}

	public class RepositoryItemCollection : CollectionBase
	{
		public RepositoryItem this[int index]
		{
			get { return (RepositoryItem)List[index]; }
		}

		public int Add(RepositoryItem item)
		{
			return List.Add(item);
		}

		public void AddRange(RepositoryItem[] items)
		{
			foreach (RepositoryItem i in items)
				List.Add(i);
		}
	}
}
