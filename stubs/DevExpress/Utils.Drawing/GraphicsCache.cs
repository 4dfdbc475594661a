// Stand-in for DevExpress (DevExpress.Utils.Drawing): wraps the Graphics a view paints with.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
	public class GraphicsCache
	{
		public GraphicsCache(Graphics graphics)
		{
			Graphics = graphics;
		}

		public Graphics Graphics { get; private set; }
		public GraphicsCache Cache
		{
			get { return this; }
		}

		public void Clear()
		{
		}
	}
}
