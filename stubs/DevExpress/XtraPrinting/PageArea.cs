// Stand-in for DevExpress: DevExpress.XtraPrinting.PageArea; up to three texts printed left, centre
// and right in a page's header or footer. "[Page #]", "[Pages #]", "[Date Printed]",
// "[Time Printed]" and "[User Name]" are filled in; "[Image n]" prints the link's image n.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Text.RegularExpressions;

namespace DevExpress.XtraPrinting
{
	public class PageArea
	{
		public PageArea(string[] content, Font font, BrickAlignment lineAlignment)
		{
			Content = new StringCollection();
			Content.AddRange(content);
			Font = font;
			LineAlignment = lineAlignment;
		}

		public StringCollection Content { get; private set; }
		public Font Font { get; set; }
		public BrickAlignment LineAlignment { get; set; }

		internal float Height
		{
			get { return Content.Count == 0 ? 0 : Font.GetHeight() + 8; }
		}

		internal void Draw(Graphics g, RectangleF r, int page, int pages, ImageCollectionLike images)
		{
			StringAlignment[] alignments = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
			for (int i = 0; i < Content.Count && i < 3; i++)
			{
				string text = Content[i].Replace("[Page #]", page.ToString()).Replace("[Pages #]", pages.ToString()).Replace("[Date Printed]", DateTime.Now.ToShortDateString()).Replace("[Time Printed]", DateTime.Now.ToShortTimeString()).Replace("[User Name]", Environment.UserName);
				Match m = Regex.Match(text, @"\[Image (\d+)\]");
				if (m.Success)
				{
					int index = int.Parse(m.Groups[1].Value);
					Image image = index < images.Count ? images[index] as Image : null;
					if (image != null)
						g.DrawImage(image, i == 0 ? r.X : i == 1 ? r.X + (r.Width - image.Width) / 2 : r.Right - image.Width, r.Y);
					text = text.Replace(m.Value, "");
				}
				StringFormat format = new StringFormat();
				format.Alignment = alignments[i];
				format.LineAlignment = StringAlignment.Center;
				g.DrawString(text, Font, Brushes.Black, r, format);
			}
		}
	}
}
