// Stand-in for DevExpress: DevExpress.XtraPrinting.PageHeaderFooter; the header and footer of each page.
namespace DevExpress.XtraPrinting
{
	public class PageHeaderFooter
	{
		public PageHeaderFooter() : this(new PageHeaderArea(), new PageFooterArea())
		{
		}

		public PageHeaderFooter(PageHeaderArea header, PageFooterArea footer)
		{
			Header = header;
			Footer = footer;
		}

		public PageHeaderArea Header { get; private set; }
		public PageFooterArea Footer { get; private set; }
	}
}
