// Stand-in for DevExpress: DevExpress.XtraPrinting.PageHeaderArea; the texts at the top of each page.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
	public class PageHeaderArea : PageArea
	{
		public PageHeaderArea() : this(new string[0], System.Windows.Forms.Control.DefaultFont, BrickAlignment.Near)
		{
		}

		public PageHeaderArea(string[] content, Font font, BrickAlignment lineAlignment) : base(content, font, lineAlignment)
		{
		}
	}
}
