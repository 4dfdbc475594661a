// Stand-in for DevExpress: DevExpress.XtraPrinting.Brick; an element of a printed document, drawn
// into its rectangle.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
	public class Brick
	{
		internal virtual void Draw(Graphics g, RectangleF rect)
		{
		}
	}
}
