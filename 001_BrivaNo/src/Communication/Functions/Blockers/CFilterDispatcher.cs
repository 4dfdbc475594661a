using System;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.Blockers
{
	/// <summary>
	/// Client side of file and path filters (message types 0x00FF06nn). Filter info travels as
	/// [S name][S description][D timevalid][T start][T end][D security] and the users, processes
	/// and paths, each [D n] n x S.
	/// </summary>
	public class CFilterDispatcher : CBlockerDispatcher
	{
		public class FilterInfo
		{
			public string name = "";
			public string desctiprion = "";
			public bool TimeValid;
			public DateTime StartTime;
			public DateTime EndTime;
			public int Security;
			public string[] Users = new string[0];
			public string[] Processes = new string[0];
			public string[] Path = new string[0];
		}

		public CFilterDispatcher() : base(0x00FF0600) {}

		protected CFilterDispatcher(uint code) : base(code) {}

		/// <summary>
		/// Attaches or detaches a blocker: [Q target][Q blocker] -> [D ErrorTypes]. The message type
		/// alone selects add or remove and host, group or every host (target 0).
		/// </summary>
		public static int AddBlockerTo(long targetId, long blockerId, uint messageType)
		{
			return CallResult(messageType, targetId, blockerId);
		}

		public bool SetFilterInfo(long id, FilterInfo info)
		{
			return CallResult(code + SetInfo, id, info.name, info.desctiprion, info.TimeValid, info.StartTime, info.EndTime,
				info.Security, info.Users, info.Processes, info.Path) == 1;
		}

		/// <summary>The filter's info, or null without a reply.</summary>
		public FilterInfo GetFilterInfo(long id)
		{
			try
			{
				CMessage answer = Call(code + GetInfo, id);
				if (answer == null) return null;
				FilterInfo info = new FilterInfo();
				info.name = ReadString(answer);
				info.desctiprion = ReadString(answer);
				info.TimeValid = answer.getDWord() != 0;
				info.StartTime = Time.toDateTime(answer.getDWord64());
				info.EndTime = Time.toDateTime(answer.getDWord64());
				info.Security = answer.getDWord();
				info.Users = ReadStrings(answer);
				info.Processes = ReadStrings(answer);
				info.Path = ReadStrings(answer);
				return info;
			}
			catch (Exception ex)
			{
				Logger.DoLog(ex);
				return null;
			}
		}

		public override bool ExportToExport(Export.Export export, long internalid, long id, long parent)
		{
			FilterInfo info = GetFilterInfo(id);
			if (info == null) return false;
			Export.Export.filterRow row = export.filter.NewfilterRow();
			FillRow(row, internalid, id, parent);
			row.timevalid = info.TimeValid;
			row.starttime = info.StartTime;
			row.endtime = info.EndTime;
			row.attributes = info.Security;
			export.filter.AddfilterRow(row);
			foreach (string user in info.Users) export.filterusers.AddItem(internalid, user);
			foreach (string process in info.Processes) export.filterprocesses.AddItem(internalid, process);
			foreach (string path in info.Path) export.filterpaths.AddItem(internalid, path);
			return true;
		}
	}

	/// <summary>
	/// Client side of log filters (message types 0x00FF0Cnn); their info has no users.
	/// </summary>
	public class CLogFilterDispatcher : CFilterDispatcher
	{
		public CLogFilterDispatcher() : base(0x00FF0C00) {}

		public override bool ExportToExport(Export.Export export, long internalid, long id, long parent)
		{
			FilterInfo info = GetFilterInfo(id);
			if (info == null) return false;
			Export.Export.logfilterRow row = export.logfilter.NewlogfilterRow();
			FillRow(row, internalid, id, parent);
			row.timevalid = info.TimeValid;
			row.starttime = info.StartTime;
			row.endtime = info.EndTime;
			row.attributes = info.Security;
			export.logfilter.AddlogfilterRow(row);
			foreach (string process in info.Processes) export.logfilterprocesses.AddItem(internalid, process);
			foreach (string path in info.Path) export.logfilterpaths.AddItem(internalid, path);
			return true;
		}
	}
}
