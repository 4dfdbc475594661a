// Stand-in for DevExpress: PrintingSystem.PageSettings; the page in hundredths of an inch (A4 or
// Letter, margins of 1/2 inch), without asking a printer.
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
	public class XtraPageSettings
	{
		public XtraPageSettings()
		{
			PaperKind = PaperKind.A4;
			Margins = new Margins(50, 50, 50, 50);
		}

		public bool Landscape { get; set; }
		public PaperKind PaperKind { get; set; }
		public Margins Margins { get; set; }

		public SizeF PageSize
		{
			get
			{
				SizeF size = PaperKind == PaperKind.Letter ? new SizeF(850, 1100) : new SizeF(827, 1169);
				return Landscape ? new SizeF(size.Height, size.Width) : size;
			}
		}

		public SizeF UsablePageSize
		{
			get { return new SizeF(PageSize.Width - Margins.Left - Margins.Right, PageSize.Height - Margins.Top - Margins.Bottom); }
		}
	}
}
