// Stand-in for DevExpress: DevExpress.XtraPrinting.BrickStringFormat; the alignment of a TextBrick's text.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
	public class BrickStringFormat
	{
		public BrickStringFormat(StringAlignment alignment, StringAlignment lineAlignment)
		{
			Value = new StringFormat();
			Value.Alignment = alignment;
			Value.LineAlignment = lineAlignment;
		}

		public StringFormat Value { get; private set; }
	}
}
