// Stand-in for DevExpress: DevExpress.XtraPrinting.BrickGraphics; collects the bricks of one document
// area with their rectangles.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
	public class BrickGraphics : IBrickGraphics
	{
		internal readonly List<KeyValuePair<Brick, RectangleF>> Bricks = new List<KeyValuePair<Brick, RectangleF>>();

		internal float Height
		{
			get
			{
				float h = 0;
				foreach (KeyValuePair<Brick, RectangleF> b in Bricks)
					h = Math.Max(h, b.Value.Bottom);
				return h;
			}
		}

		public Brick DrawBrick(Brick brick, RectangleF rect)
		{
			Bricks.Add(new KeyValuePair<Brick, RectangleF>(brick, rect));
			return brick;
		}

		// The brick's rectangle starts at the origin so that the line moves with the rectangle.
		public LineBrick DrawLine(PointF pt1, PointF pt2, Color foreColor, int width)
		{
			LineBrick brick = new LineBrick();
			RectangleF rect = RectangleF.FromLTRB(Math.Min(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y), Math.Max(pt1.X, pt2.X), Math.Max(pt1.Y, pt2.Y));
			brick.From = new PointF(pt1.X - rect.X, pt1.Y - rect.Y);
			brick.To = new PointF(pt2.X - rect.X, pt2.Y - rect.Y);
			brick.LineColor = foreColor;
			brick.LineWidth = width;
			DrawBrick(brick, rect);
			return brick;
		}
	}
}
