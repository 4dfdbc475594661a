// Stand-in for DevExpress: DevExpress.Data.SelectionChangedEventArgs and its handler delegate.
using System;

namespace DevExpress.Data
{
	public class SelectionChangedEventArgs : EventArgs
	{
	}

	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
