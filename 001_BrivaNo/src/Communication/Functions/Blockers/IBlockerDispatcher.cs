namespace BrivaNo.Communication.Functions.Blockers
{
	/// <summary>
	/// Server requests common to every blocker kind and to rule groups. The AddBlockerTo and
	/// RemoveBlockerTo calls answer an ErrorTypes code.
	/// </summary>
	public interface IBlockerDispatcher
	{
		int AddBlockerToHost(long hostid, long blockerid);
		int AddBlockerToHostGroup(long groupid, long blockerid);
		int AddBlockerToEveryHost(long blockerid);
		int RemoveBlockerToHost(long hostid, long blockerid);
		int RemoveBlockerToHostGroup(long groupid, long blockerid);
		int RemoveBlockerToEveryHost(long blockerid);
		long[] GetBlockerIDs();
		string GetBlockerName(long id);
		string GetBlockerDescription(long id);
		bool SetBlockerName(long id, string name);
		bool SetBlockerDescription(long id, string name);
		bool DeleteBlocker(long id);
		long[] GetBlockerListOfHost(long id);
		long[] GetBlockerListOfHostGroup(long id);
		long[] GetBlockerListOfEveryHost();
		bool ExportToExport(BrivaNo.Communication.Export.Export export, long internalid, long id, long parent);
		long AddBlocker(string name);
	}
}
