namespace BrivaNo.Communication.Localization
{
	/// <summary>
	/// A control whose text is translated; DefaultString is its English key.
	/// </summary>
	public interface ILocalizable
	{
		void RefreshLocal();
		string DefaultString { get; }
	}

	/// <summary>
	/// An editor that tells the width its translated texts need.
	/// </summary>
	public interface IMeasureable
	{
		int GetWidth();
	}
}
