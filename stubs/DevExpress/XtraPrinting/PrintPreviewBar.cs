// Stand-in for DevExpress: DevExpress.XtraPrinting.PrintPreviewBar; the tool bar of the preview window.
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
	public class PrintPreviewBar : ToolBar
	{
	}
}
