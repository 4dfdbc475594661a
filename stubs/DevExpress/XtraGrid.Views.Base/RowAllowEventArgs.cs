// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.RowAllowEventArgs and its handler.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
	public class RowAllowEventArgs : EventArgs
	{
		public RowAllowEventArgs(int rowHandle, bool allow)
		{
			RowHandle = rowHandle;
			Allow = allow;
		}

		public int RowHandle { get; private set; }
		public bool Allow { get; set; }
	}

	public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);
}
