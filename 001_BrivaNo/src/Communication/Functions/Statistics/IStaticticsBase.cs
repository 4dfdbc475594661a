using BrivaNo.Communication.DataBase;

namespace BrivaNo.Communication.Functions.Statistics
{
	/// <summary>
	/// A statistics window of one object.
	/// </summary>
	public interface IStaticticsBase
	{
		long ID { get; }
		MainDatabase.Types MyType { get; }
		void RefreshData();
		void RefreshLocal();
	}
}
