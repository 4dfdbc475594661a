// Stand-in for DevExpress: DevExpress.XtraGrid.ControlNavigator; the grid's navigator, never shown.
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
	public class ControlNavigator : Control
	{
	}
}
