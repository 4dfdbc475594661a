// Stand-in for DevExpress: DevExpress.XtraPrinting.VisualBrick; a brick with a background and borders.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
	public class VisualBrick : Brick
	{
		public VisualBrick()
		{
			BorderColor = Color.Black;
			BorderWidth = 1;
			Sides = BorderSide.All;
		}

		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public float BorderWidth { get; set; }
		public bool Separable { get; set; }
		public bool SeparableHorz { get; set; }
		public bool SeparableVert { get; set; }
		public BorderSide Sides { get; set; }

		internal override void Draw(Graphics g, RectangleF r)
		{
			if (BackColor.A > 0)
				using (Brush b = new SolidBrush(BackColor))
					g.FillRectangle(b, r);
			using (Pen p = new Pen(BorderColor, BorderWidth))
			{
				if ((Sides & BorderSide.Left) != 0)
					g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom);
				if ((Sides & BorderSide.Top) != 0)
					g.DrawLine(p, r.Left, r.Top, r.Right, r.Top);
				if ((Sides & BorderSide.Right) != 0)
					g.DrawLine(p, r.Right, r.Top, r.Right, r.Bottom);
				if ((Sides & BorderSide.Bottom) != 0)
					g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Bottom);
			}
		}
	}
}
