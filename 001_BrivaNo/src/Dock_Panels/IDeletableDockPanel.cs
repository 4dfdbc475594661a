namespace BrivaNo.Dock_Panels
{
	/// <summary>
	/// A dock panel that deletes its selection (Edit, Delete).
	/// </summary>
	public interface IDeletableDockPanel
	{
		void DeleteSelection();
	}
}
