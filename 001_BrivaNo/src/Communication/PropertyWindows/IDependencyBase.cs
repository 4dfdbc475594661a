namespace BrivaNo.Communication.PropertyWindows
{
	/// <summary>
	/// A window listing what an object depends on.
	/// </summary>
	public interface IDependencyBase
	{
		void RefreshData();
		void Close();
	}
}
