// Stand-in for DevExpress: DevExpress.XtraPrinting.TextBrick; text in a rectangle.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
	public class TextBrick : VisualBrick
	{
		public TextBrick()
		{
			Font = System.Windows.Forms.Control.DefaultFont;
			ForeColor = Color.Black;
			Text = "";
			StringFormat = new BrickStringFormat(StringAlignment.Near, StringAlignment.Near);
		}

		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public string Text { get; set; }
		public BrickStringFormat StringFormat { get; set; }

		internal override void Draw(Graphics g, RectangleF r)
		{
			base.Draw(g, r);
			using (Brush b = new SolidBrush(ForeColor))
				g.DrawString(Text, Font, b, r, StringFormat.Value);
		}
	}
}
