// Stand-in for DevExpress: DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs and its handler.
using System;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(BaseRow row, BaseRow oldRow)
		{
			Row = row;
			OldRow = oldRow;
		}

		public BaseRow Row { get; private set; }
		public BaseRow OldRow { get; private set; }
	}

	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}
