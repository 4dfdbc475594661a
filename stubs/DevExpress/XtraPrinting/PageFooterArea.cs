// Stand-in for DevExpress: DevExpress.XtraPrinting.PageFooterArea; the texts at the bottom of each page.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
	public class PageFooterArea : PageArea
	{
		public PageFooterArea() : this(new string[0], System.Windows.Forms.Control.DefaultFont, BrickAlignment.Near)
		{
		}

		public PageFooterArea(string[] content, Font font, BrickAlignment lineAlignment) : base(content, font, lineAlignment)
		{
		}
	}
}
