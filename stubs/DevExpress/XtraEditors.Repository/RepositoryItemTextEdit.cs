// Stand-in for DevExpress (DevExpress.XtraEditors.Repository): settings of the text, button, spin, hyperlink and check editors.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemTextEdit : RepositoryItem
	{
		FormatInfo displayFormat = new FormatInfo(), editFormat = new FormatInfo();
		MaskProperties mask = new MaskProperties();
		string nullText = "";
		int maxLength;
		char passwordChar;

		public FormatInfo DisplayFormat
		{
			get { return displayFormat; }
		}
		public FormatInfo EditFormat
		{
			get { return editFormat; }
		}
		public MaskProperties Mask
		{
			get { return mask; }
		}
		public bool HideSelection { get; set; }
		public int MaxLength
		{
			get { return maxLength; }
			set { maxLength = value; OnPropertiesChanged(); }
		}
		public char PasswordChar
		{
			get { return passwordChar; }
			set { passwordChar = value; OnPropertiesChanged(); }
		}
		public string NullText
		{
			get { return nullText; }
			set { nullText = value; OnPropertiesChanged(); }
		}

		public override string GetDisplayText(object value)
		{
			return value == null || value is System.DBNull ? NullText : DisplayFormat.Format(value);
		}
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		EditorButtonCollection buttons = new EditorButtonCollection();
		TextEditStyles textEditStyle;

		public RepositoryItemButtonEdit()
		{
			buttons.Changed += delegate { OnPropertiesChanged(); };
		}

		public EditorButtonCollection Buttons
		{
			get { return buttons; }
		}
		public BorderStyles ButtonsStyle { get; set; }
		public TextEditStyles TextEditStyle
		{
			get { return textEditStyle; }
			set { textEditStyle = value; OnPropertiesChanged(); }
		}

		public event ButtonPressedEventHandler ButtonClick;

		/// <summary>Raises ButtonClick (stand-in helper).</summary>
		public void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (ButtonClick != null)
				ButtonClick(sender, e);
		}

		public override BaseEdit CreateEditor()
		{
			return Bind(new ButtonEdit());
		}
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		public bool UseCtrlIncrement { get; set; }

		public override BaseEdit CreateEditor()
		{
			return Bind(new SpinEdit());
		}
	}

	public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
	{
		string caption = "";
		Image image;
		Color linkColor;

		public string Caption
		{
			get { return caption; }
			set { caption = value; OnPropertiesChanged(); }
		}
		public Image Image
		{
			get { return image; }
			set { image = value; OnPropertiesChanged(); }
		}
		public Color LinkColor
		{
			get { return linkColor; }
			set { linkColor = value; OnPropertiesChanged(); }
		}

		public override BaseEdit CreateEditor()
		{
			return Bind(new HyperLinkEdit());
		}

		public override string GetDisplayText(object value)
		{
			return caption.Length > 0 ? caption : base.GetDisplayText(value);
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string caption = "";

		public string Caption
		{
			get { return caption; }
			set { caption = value; OnPropertiesChanged(); }
		}
		public HorzAlignment GlyphAlignment { get; set; }

		public event EventHandler CheckedChanged;

		public override BaseEdit CreateEditor()
		{
			return Bind(new CheckEdit());
		}

		/// <summary>Raises CheckedChanged (stand-in helper).</summary>
		public void RaiseCheckedChanged(object sender)
		{
			if (CheckedChanged != null)
				CheckedChanged(sender, EventArgs.Empty);
		}
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		RadioGroupItemCollection items = new RadioGroupItemCollection();

		public RepositoryItemRadioGroup()
		{
			items.Changed += delegate { OnPropertiesChanged(); };
		}

		public RadioGroupItemCollection Items
		{
			get { return items; }
		}

		public override BaseEdit CreateEditor()
		{
			return Bind(new RadioGroup());
		}
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		public override BaseEdit CreateEditor()
		{
			return Bind(new ProgressBarEdit());
		}
	}
}
