// Stand-in for DevExpress (DevExpress.XtraEditors.Controls): items of combo boxes, image combo boxes and radio groups.
using System;
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
	public class ComboBoxItem
	{
		public ComboBoxItem(object value)
		{
			Value = value;
		}

		public object Value { get; set; }

		/// <summary>The collection holding the item, told of a changed text (stand-in helper).</summary>
		internal ChangingCollection Owner;

		public override string ToString()
		{
			return Convert.ToString(Value);
		}
	}

	public class ImageComboBoxItem : ComboBoxItem
	{
		public ImageComboBoxItem(string description, object value, int imageIndex)
			: base(value)
		{
			Description = description;
			ImageIndex = imageIndex;
		}

		string description;

		/// <summary>The shown text; editors showing the item show a new one at once.</summary>
		public string Description
		{
			get { return description; }
			set
			{
				description = value;
				if (Owner != null)
					Owner.OnChanged();
			}
		}
		public int ImageIndex { get; set; }

		public override string ToString()
		{
			return Description;
		}
	}

	public class RadioGroupItem
	{
		public RadioGroupItem(object value, string description)
		{
			Value = value;
			Description = description;
		}

		public object Value { get; set; }
		public string Description { get; set; }
	}

	/// <summary>Base of the editor collections: raises Changed after every edit (stand-in helper).</summary>
	public class ChangingCollection : CollectionBase
	{
		public event EventHandler Changed;

		protected override void OnInsertComplete(int index, object value)
		{
			OnChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			OnChanged();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			OnChanged();
		}

		protected override void OnClearComplete()
		{
			OnChanged();
		}

		protected internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	public class ComboBoxItemCollection : ChangingCollection
	{
		protected override void OnInsertComplete(int index, object value)
		{
			if (value is ComboBoxItem)
				((ComboBoxItem)value).Owner = this;
			base.OnInsertComplete(index, value);
		}

		public object this[int index]
		{
			get { return List[index]; }
		}

		public int Add(object item)
		{
			return List.Add(item);
		}

		public void AddRange(object[] items)
		{
			foreach (object i in items)
				List.Add(i);
		}

		public int IndexOf(object item)
		{
			return List.IndexOf(item);
		}

		public void Insert(int index, object item)
		{
			List.Insert(index, item);
		}
	}

	public class ImageComboBoxItemCollection : ComboBoxItemCollection
	{
		public new ImageComboBoxItem this[int index]
		{
			get { return (ImageComboBoxItem)List[index]; }
		}

		public void AddRange(ImageComboBoxItem[] items)
		{
			base.AddRange(items);
		}

		/// <summary>The item holding value, or null (stand-in helper).</summary>
		public ImageComboBoxItem GetItem(object value)
		{
			foreach (ImageComboBoxItem i in List)
				if (Equals(i.Value, value))
					return i;
			return null;
		}
	}

	public class RadioGroupItemCollection : ChangingCollection
	{
		public RadioGroupItem this[int index]
		{
			get { return (RadioGroupItem)List[index]; }
		}

		public int Add(RadioGroupItem item)
		{
			return List.Add(item);
		}

		public void AddRange(RadioGroupItem[] items)
		{
			foreach (RadioGroupItem i in items)
				List.Add(i);
		}
	}

	public class EditorButton
	{
		public EditorButton()
			: this(ButtonPredefines.Ellipsis)
		{
		}

		public EditorButton(ButtonPredefines kind)
		{
			Kind = kind;
		}

		public ButtonPredefines Kind { get; set; }
	}

	public class EditorButtonCollection : ChangingCollection
	{
		/// <summary>The button an editor has by default: as in DevExpress, the buttons the code gives replace it.</summary>
		internal EditorButton Default;

		public EditorButton this[int index]
		{
			get { return (EditorButton)List[index]; }
		}

		public void AddRange(EditorButton[] buttons)
		{
			if (List.Contains(Default))
				List.Remove(Default);
			foreach (EditorButton b in buttons)
				List.Add(b);
		}
	}

	public class LookUpColumnInfo
	{
		public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment)
		{
			FieldName = fieldName;
			Caption = caption;
			Width = width;
			Visible = visible;
		}

		public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
			: this(fieldName, caption, width, formatType, formatString, visible, alignment)
		{
		}

		public string FieldName { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
		public bool Visible { get; set; }
	}

	public class LookUpColumnInfoCollection : CollectionBase
	{
		public LookUpColumnInfo this[int index]
		{
			get { return (LookUpColumnInfo)List[index]; }
		}

		public void AddRange(LookUpColumnInfo[] columns)
		{
			foreach (LookUpColumnInfo c in columns)
				List.Add(c);
		}
	}
}
