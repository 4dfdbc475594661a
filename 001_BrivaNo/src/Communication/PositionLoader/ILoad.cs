namespace BrivaNo.Communication.PositionLoader
{
	/// <summary>
	/// A control that keeps its layout below a registry path.
	/// </summary>
	public interface ILoad
	{
		void LoadPosition(string xmlpos);
		void SavePosition(string xmlpos);
	}
}
