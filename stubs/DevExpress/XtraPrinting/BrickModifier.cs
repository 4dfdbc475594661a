// Stand-in for DevExpress: DevExpress.XtraPrinting.BrickModifier; the code only casts numbers to it.
using System;

namespace DevExpress.XtraPrinting
{
	[Flags]
	public enum BrickModifier
	{
		None = 0
	}
}
