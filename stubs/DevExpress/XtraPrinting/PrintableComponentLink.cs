// Stand-in for DevExpress: DevExpress.XtraPrinting.PrintableComponentLink; builds the document of
// its IPrintable component for a PrintingSystem.
using System.ComponentModel;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
	public class PrintableComponentLink : System.ComponentModel.Component, ILink
	{
		public PrintableComponentLink()
		{
			Images = new ImageCollectionLike();
			PageHeaderFooter = new PageHeaderFooter();
			PaperKind = PaperKind.A4;
		}

		public PrintableComponentLink(IContainer container) : this()
		{
			container.Add(this);
		}

		public IPrintable Component { get; set; }
		public ImageCollectionLike Images { get; private set; }
		public bool Landscape { get; set; }
		public Margins Margins { get; set; }
		public PageHeaderFooter PageHeaderFooter { get; set; }
		public PaperKind PaperKind { get; set; }
		public PrintingSystem PrintingSystem { get; set; }
		public BrickModifier SkipArea { get; set; }

		// The component draws the "DetailHeader" area (repeated on each page), then "Detail".
		public void CreateDocument(PrintingSystem ps)
		{
			PrintingSystem = ps;
			ps.Link = this;
			ps.PageSettings.PaperKind = PaperKind;
			if (Landscape)
				ps.PageSettings.Landscape = true;
			if (Margins != null)
				ps.PageSettings.Margins = Margins;
			ps.DetailHeader = new BrickGraphics();
			ps.Detail = new BrickGraphics();
			if (Component == null)
				return;
			Component.Initialize(ps, this);
			Component.CreateArea("DetailHeader", ps.DetailHeader);
			Component.CreateArea("Detail", ps.Detail);
			Component.Finalize(ps, this);
		}
	}
}
