namespace BrivaNo.Communication.Functions.AutoInstall
{
	/// <summary>
	/// A background search that fills the computer tree; Start shows its progress, Stop hides it.
	/// </summary>
	public interface INetEnumerator
	{
		void Start();
		void Stop();
	}

	public delegate void TreeListStringAdder(string path);

	public delegate void MyAppend(string data, bool machine, int id);

	public delegate void MyHide(DevExpress.XtraBars.BarItem item);
}
