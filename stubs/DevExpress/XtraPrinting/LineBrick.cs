// Stand-in for DevExpress: DevExpress.XtraPrinting.LineBrick; a line across its rectangle, made by
// BrickGraphics.DrawLine.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraPrinting
{
	public class LineBrick : VisualBrick
	{
		internal PointF From;
		internal PointF To;
		internal Color LineColor;
		internal int LineWidth;

		public DashStyle LineStyle { get; set; }

		internal override void Draw(Graphics g, RectangleF r)
		{
			using (Pen p = new Pen(LineColor, LineWidth))
			{
				p.DashStyle = LineStyle;
				g.DrawLine(p, From.X + r.X, From.Y + r.Y, To.X + r.X, To.Y + r.Y);
			}
		}
	}
}
