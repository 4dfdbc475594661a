namespace BrivaNo.Communication.Functions.AutoInstall
{
	/// <summary>Hides a bar item on the main window's thread (NetworkEnumerator.MyItemHide).</summary>
	public delegate void MyHide(DevExpress.XtraBars.BarItem item);
}
