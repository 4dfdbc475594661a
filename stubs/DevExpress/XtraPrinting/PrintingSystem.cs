// Stand-in for DevExpress: DevExpress.XtraPrinting.PrintingSystem; prints the document its link
// built through a WinForms PrintDocument, page by page: page header, detail header, the part of
// the detail that fits, page footer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
	public class PrintingSystem : Component, IPrintingSystem, ISupportInitialize
	{
		readonly Dictionary<PrintingSystemCommand, CommandVisibility> commands = new Dictionary<PrintingSystemCommand, CommandVisibility>();
		PrintPreviewFormEx previewForm;
		int page;
		internal readonly PrintDocument Document = new PrintDocument();
		internal PrintableComponentLink Link;
		internal BrickGraphics DetailHeader = new BrickGraphics();
		internal BrickGraphics Detail = new BrickGraphics();

		public PrintingSystem()
		{
			Links = new LinkCollection(this);
			PageSettings = new XtraPageSettings();
			Document.BeginPrint += delegate
			{
				page = 0;
				Document.DefaultPageSettings.Landscape = PageSettings.Landscape;
				Document.DefaultPageSettings.Margins = PageSettings.Margins;
			};
			Document.PrintPage += Document_PrintPage;
		}

		public PrintingSystem(IContainer container) : this()
		{
			container.Add(this);
		}

		public LinkCollection Links { get; private set; }
		public XtraPageSettings PageSettings { get; private set; }

		public PrintPreviewFormEx PreviewForm
		{
			get { return previewForm ?? (previewForm = new PrintPreviewFormEx(this)); }
		}

		public void PrintDlg()
		{
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = Document;
				dialog.UseEXDialog = true;
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				try
				{
					Document.Print();
				}
				catch (InvalidPrinterException ex)
				{
					// As DevExpress does, a system that can't print is told to the user.
					MessageBox.Show(ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		// Only kept: the stand-in's preview has its own fixed buttons.
		public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility visibility)
		{
			commands[command] = visibility;
		}

		void Document_PrintPage(object sender, PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			Margins m = PageSettings.Margins;
			SizeF usable = PageSettings.UsablePageSize;
			PageHeaderFooter hf = Link == null ? new PageHeaderFooter() : Link.PageHeaderFooter;
			ImageCollectionLike images = Link == null ? new ImageCollectionLike() : Link.Images;
			float header = hf.Header.Height, footer = hf.Footer.Height, detailHeader = DetailHeader.Height;
			float available = Math.Max(10, usable.Height - header - footer - detailHeader);
			int pages = Math.Max(1, (int)Math.Ceiling(Detail.Height / available));
			page++;
			float from = (page - 1) * available;
			hf.Header.Draw(g, new RectangleF(m.Left, m.Top, usable.Width, header), page, pages, images);
			Draw(g, DetailHeader, m.Left, m.Top + header, 0, float.MaxValue);
			Draw(g, Detail, m.Left, m.Top + header + detailHeader - from, from, from + available);
			hf.Footer.Draw(g, new RectangleF(m.Left, m.Top + usable.Height - footer, usable.Width, footer), page, pages, images);
			e.HasMorePages = page < pages;
		}

		static void Draw(Graphics g, BrickGraphics area, float x, float y, float from, float to)
		{
			foreach (KeyValuePair<Brick, RectangleF> b in area.Bricks)
				if (b.Value.Top >= from && b.Value.Top < to)
					b.Key.Draw(g, new RectangleF(b.Value.X + x, b.Value.Y + y, b.Value.Width, b.Value.Height));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Document.Dispose();
				if (previewForm != null)
					previewForm.Dispose();
			}
			base.Dispose(disposing);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
