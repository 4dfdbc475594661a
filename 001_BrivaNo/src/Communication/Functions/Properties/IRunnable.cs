namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// A property window whose object can be run now.
	/// </summary>
	public interface IRunnable
	{
		void RunMe();
	}
}
