using System;
using System.Windows.Forms;

namespace BrivaNo.Tools
{
	/// <summary>
	/// Layout helper: keeps a control centred in its container.
	/// </summary>
	public static class Centers
	{
		public static void CenterMiddleControl(Control outer, Control inner)
		{
			inner.Left = (outer.ClientSize.Width - inner.Width) / 2;
			inner.Top = (outer.ClientSize.Height - inner.Height) / 2;
		}
	}
}
