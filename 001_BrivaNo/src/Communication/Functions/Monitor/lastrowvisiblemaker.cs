namespace BrivaNo.Communication.Functions.Monitor
{
	/// <summary>Scrolls a grid to a row on its own thread (MonitorPage.visibleMaker).</summary>
	public delegate void lastrowvisiblemaker(DevExpress.XtraGrid.Views.Grid.GridView view, int index);
}
