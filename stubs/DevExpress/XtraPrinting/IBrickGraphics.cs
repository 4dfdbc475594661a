// Stand-in for DevExpress: DevExpress.XtraPrinting.IBrickGraphics; what an IPrintable draws an area on.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
	public interface IBrickGraphics
	{
		Brick DrawBrick(Brick brick, RectangleF rect);
	}
}
