// Stand-in for DevExpress (DevExpress.Utils): appearance settings; they keep their values only.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
	public class AppearanceObject
	{
		Font font;
		AppearanceOptions options = new AppearanceOptions();
		TextOptions textOptions = new TextOptions();

		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public Color BorderColor { get; set; }
		public Color ForeColor { get; set; }
		public LinearGradientMode GradientMode { get; set; }
		public Image Image { get; set; }
		public Font Font
		{
			get { return font ?? System.Windows.Forms.Control.DefaultFont; }
			set { font = value; }
		}
		public AppearanceOptions Options
		{
			get { return options; }
		}
		public TextOptions TextOptions
		{
			get { return textOptions; }
		}
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseImage { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}

	public class FormatInfo
	{
		public string FormatString { get; set; }
		public FormatType FormatType { get; set; }

		/// <summary>Formats a value as FormatString says (stand-in helper).</summary>
		public string Format(object value)
		{
			if (value == null)
				return "";
			System.IFormattable f = value as System.IFormattable;
			if (f != null && FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
				return f.ToString(FormatString, null);
			return value.ToString();
		}
	}

	public enum DefaultBoolean
	{
		True,
		False,
		Default
	}

	public enum FormatType
	{
		None,
		Numeric,
		DateTime,
		Custom
	}

	public enum HorzAlignment
	{
		Default,
		Near,
		Center,
		Far
	}
}
