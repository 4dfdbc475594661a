using System;

using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.AutoReport
{
	/// <summary>
	/// Auto reports and alerts (AutoReport rights, 0xFFFF0710..0719). Every reply carries the type
	/// of its request. Notation: D int32, Q int64, T time as Q (Time.toInt64), S [D bytes][UTF-8],
	/// Ids [D n] n x Q, Strs [D n] n x S.
	///
	///   0xFFFF0710 GETAUTOREPORTS   (empty)       -> Ids
	///   0xFFFF0711 QUERYBASEINFO    [Q id]        -> Base
	///   0xFFFF0712 QUERYAUTOREPORT  [Q id]        -> [D valid] Body Runs  (nothing else when valid is 0)
	///   0xFFFF0713 DELETEAUTOREPORT [Q id]        -> Result
	///   0xFFFF0714 (literal, FLTTree/Main_Begin) run results as a report stream: [Q report][Q run]
	///   0xFFFF0715 STARTAUTOREPORT  [Q id]        -> Result
	///   0xFFFF0717 CREATEAUTOREPORT Body          -> Result (id = the new report, 0 on failure)
	///   0xFFFF0718 MODIFYAUTOREPORT Body          -> Result (Base.reportID names the report)
	///
	///   Result   = [D result][Q id]; result 1 or 2 = done, -16777213 (0xFF000003) = stop quietly,
	///              -16777215 (0xFF000001) = must be restarted after a modification
	///   Base     = [Q reportID][S reportName][D reportType][D startType][D accessType][D state]
	///              [T modified][T lastStartedTime][T creationTime][S ownerName]
	///   Body     = Base Schedule Params Post
	///   Schedule = [D schedule_type][Q startTime_Threshold][Q endTime_Threshold][D maxrunning]
	///              [D mask_month][D mask_dayofmonth][D mask_dayofweek][D mask_hour][Q mask_minute]
	///              Match
	///   Match    = Ids clients, [D events][D results], Strs paths, Strs processes, Strs users
	///   Params   = Ids clientIDs, [D events][D results][D such][D timeValid], Strs processes,
	///              Strs reportPath, Strs users, Time fromTime, Time toTime
	///   Time     = [D absolute][D start][D offset][T time]
	///   Post     = [D category][D delete][D email], Ids emailaddresses (operator ids),
	///              [S emailserver][D emailport]
	///   Runs     = [D n] n x ([Q ID][D elements][D blockedElements][T startTime][T stopTime], Ids clients)
	/// The enums go as their numbers (declaration order from 0; ScheduleType from 1).
	/// </summary>
	public class Dispatcher
	{
		public const uint GETAUTOREPORTS = 0xFFFF0710;
		public const uint QUERYBASEINFO = 0xFFFF0711;
		public const uint QUERYAUTOREPORT = 0xFFFF0712;
		public const uint DELETEAUTOREPORT = 0xFFFF0713;
		public const uint STARTAUTOREPORT = 0xFFFF0715;
		public const uint CREATEAUTOREPORT = 0xFFFF0717;
		public const uint MODIFYAUTOREPORT = 0xFFFF0718;

		/// <summary>
		/// A request naming one report, and the reply of every changing call; also used as a plain
		/// [D result] reply. result is -1 without an answer.
		/// </summary>
		public class OperationResult : IPackable
		{
			public long id;
			public int result = -1;

			public OperationResult()
			{
			}

			public OperationResult(long id)
			{
				this.id = id;
			}

			public void PackTo(CMessage message)
			{
				message.addDWord64(id);
			}

			public void UnPackFrom(CMessage message)
			{
				result = message.getDWord();
				if (message.Remaining >= 8)
					id = message.getDWord64();
			}

			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		public class BaseInfo
		{
			public enum ReportTypes
			{
				FLT_FromTime,
				FLT_FromTime_Or_Create,
				Report,
				FLT_GetOrigin,
				FLT_GetOrigin_FLT,
				AlertEvent,
				Max
			}

			public enum AccessTypes
			{
				All,
				Owner
			}

			public enum StateTypes
			{
				Finished,
				Pending,
				Running
			}

			public long reportID;
			public string reportName = "";
			public ReportTypes reportType;
			public ScheduleInfo.ScheduleType startType;
			public AccessTypes accessType;
			public StateTypes state;
			public DateTime modified = Time.toDateTime(0);
			public DateTime lastStartedTime = Time.toDateTime(0);
			public DateTime creationTime = Time.toDateTime(0);
			public string ownerName = "";

			internal void PackTo(CMessage message)
			{
				message.addDWord64(reportID);
				message.addStringLength(reportName);
				message.addDWord((int)reportType);
				message.addDWord((int)startType);
				message.addDWord((int)accessType);
				message.addDWord((int)state);
				message.addDWord64(Time.toInt64(modified));
				message.addDWord64(Time.toInt64(lastStartedTime));
				message.addDWord64(Time.toInt64(creationTime));
				message.addStringLength(ownerName);
			}

			internal void UnPackFrom(CMessage message)
			{
				reportID = message.getDWord64();
				reportName = message.getString(message.getDWord());
				reportType = (ReportTypes)message.getDWord();
				startType = (ScheduleInfo.ScheduleType)message.getDWord();
				accessType = (AccessTypes)message.getDWord();
				state = (StateTypes)message.getDWord();
				modified = Time.toDateTime(message.getDWord64());
				lastStartedTime = Time.toDateTime(message.getDWord64());
				creationTime = Time.toDateTime(message.getDWord64());
				ownerName = message.getString(message.getDWord());
			}
		}

		public class ScheduleInfo
		{
			/// <summary>Time is 1: the Auto Reports tab lists start types 1 and 262146, the Alerts tab the rest.</summary>
			public enum ScheduleType
			{
				Time = 1,
				EventThresHold,
				EventEventMatch,
				EventMaual
			}

			/// <summary>What an event must match to start an alert.</summary>
			public class MatchInfo
			{
				public long[] clients = new long[0];
				public int events;
				public int results;
				public string[] paths = new string[0];
				public string[] processes = new string[0];
				public string[] users = new string[0];
			}

			public ScheduleType schedule_type;
			/// <summary>Server times (Time.toInt64).</summary>
			public long startTime_Threshold;
			public long endTime_Threshold;
			public int maxrunning;
			public int mask_month;
			public int mask_dayofmonth;
			public int mask_dayofweek;
			public int mask_hour;
			public long mask_minute;
			public MatchInfo matchInfo = new MatchInfo();

			internal void PackTo(CMessage message)
			{
				message.addDWord((int)schedule_type);
				message.addDWord64(startTime_Threshold);
				message.addDWord64(endTime_Threshold);
				message.addDWord(maxrunning);
				message.addDWord(mask_month);
				message.addDWord(mask_dayofmonth);
				message.addDWord(mask_dayofweek);
				message.addDWord(mask_hour);
				message.addDWord64(mask_minute);
				packIds(message, matchInfo.clients);
				message.addDWord(matchInfo.events);
				message.addDWord(matchInfo.results);
				packStrings(message, matchInfo.paths);
				packStrings(message, matchInfo.processes);
				packStrings(message, matchInfo.users);
			}

			internal void UnPackFrom(CMessage message)
			{
				schedule_type = (ScheduleType)message.getDWord();
				startTime_Threshold = message.getDWord64();
				endTime_Threshold = message.getDWord64();
				maxrunning = message.getDWord();
				mask_month = message.getDWord();
				mask_dayofmonth = message.getDWord();
				mask_dayofweek = message.getDWord();
				mask_hour = message.getDWord();
				mask_minute = message.getDWord64();
				matchInfo.clients = unpackIds(message);
				matchInfo.events = message.getDWord();
				matchInfo.results = message.getDWord();
				matchInfo.paths = unpackStrings(message);
				matchInfo.processes = unpackStrings(message);
				matchInfo.users = unpackStrings(message);
			}
		}

		/// <summary>
		/// A report time: absolute, or relative to a base by offset.
		/// </summary>
		public class TimeType
		{
			public enum Time_Type
			{
				Relative,
				Absolute
			}

			public enum Base_Type
			{
				Now
			}

			public Time_Type absolute;
			public Base_Type start;
			public int offset;
			public DateTime time;

			public TimeType()
				: this(DateTime.Now)
			{
			}

			public TimeType(DateTime time)
			{
				absolute = Time_Type.Absolute;
				start = Base_Type.Now;
				this.time = time;
			}

			internal void PackTo(CMessage message)
			{
				message.addDWord((int)absolute);
				message.addDWord((int)start);
				message.addDWord(offset);
				message.addDWord64(Time.toInt64(time));
			}

			internal void UnPackFrom(CMessage message)
			{
				absolute = (Time_Type)message.getDWord();
				start = (Base_Type)message.getDWord();
				offset = message.getDWord();
				time = Time.toDateTime(message.getDWord64());
			}
		}

		/// <summary>
		/// What a report searches; such is the search-by mask (1 host, 2 path, 4 user, 8 process).
		/// </summary>
		public class ReportParameters
		{
			public long[] clientIDs = new long[0];
			public int events;
			public int results;
			public int such;
			public bool timeValid;
			public string[] processes = new string[0];
			public string[] reportPath = new string[0];
			public string[] users = new string[0];
			public TimeType fromTime = new TimeType();
			public TimeType toTime = new TimeType();

			internal void PackTo(CMessage message)
			{
				packIds(message, clientIDs);
				message.addDWord(events);
				message.addDWord(results);
				message.addDWord(such);
				message.addDWord(timeValid ? 1 : 0);
				packStrings(message, processes);
				packStrings(message, reportPath);
				packStrings(message, users);
				fromTime.PackTo(message);
				toTime.PackTo(message);
			}

			internal void UnPackFrom(CMessage message)
			{
				clientIDs = unpackIds(message);
				events = message.getDWord();
				results = message.getDWord();
				such = message.getDWord();
				timeValid = message.getDWord() != 0;
				processes = unpackStrings(message);
				reportPath = unpackStrings(message);
				users = unpackStrings(message);
				fromTime.UnPackFrom(message);
				toTime.UnPackFrom(message);
			}
		}

		/// <summary>
		/// What happens after a run: delete, and e-mail to operators.
		/// </summary>
		public class PostProcess
		{
			public enum EMailCategory
			{
				Alert,
				Report,
				Warning
			}

			public EMailCategory category;
			public int delete;
			public int email;
			public long[] emailaddresses = new long[0];
			public string emailserver = "";
			public int emailport;

			internal void PackTo(CMessage message)
			{
				message.addDWord((int)category);
				message.addDWord(delete);
				message.addDWord(email);
				packIds(message, emailaddresses);
				message.addStringLength(emailserver);
				message.addDWord(emailport);
			}

			internal void UnPackFrom(CMessage message)
			{
				category = (EMailCategory)message.getDWord();
				delete = message.getDWord();
				email = message.getDWord();
				emailaddresses = unpackIds(message);
				emailserver = message.getString(message.getDWord());
				emailport = message.getDWord();
			}
		}

		public class RunInfo
		{
			public long ID;
			public int elements;
			public int blockedElements;
			public DateTime startTime;
			public DateTime stopTime;
			/// <summary>Host ids.</summary>
			public long[] clients = new long[0];
		}

		public class RunsInfo
		{
			public RunInfo[] runs = new RunInfo[0];
		}

		/// <summary>
		/// A whole definition. valid is false when the server gave none.
		/// </summary>
		public class AutoReportInfo
		{
			public bool valid;
			public BaseInfo baseInfo = new BaseInfo();
			public ReportParameters parameters = new ReportParameters();
			public ScheduleInfo scheduleInfo = new ScheduleInfo();
			public PostProcess postProcess = new PostProcess();
			public RunsInfo runsInfo = new RunsInfo();

			internal void PackTo(CMessage message)
			{
				baseInfo.PackTo(message);
				scheduleInfo.PackTo(message);
				parameters.PackTo(message);
				postProcess.PackTo(message);
			}

			internal void UnPackFrom(CMessage message)
			{
				baseInfo.UnPackFrom(message);
				scheduleInfo.UnPackFrom(message);
				parameters.UnPackFrom(message);
				postProcess.UnPackFrom(message);
				runsInfo.runs = new RunInfo[message.getDWord()];
				for (int i = 0; i < runsInfo.runs.Length; i++)
				{
					RunInfo run = new RunInfo();
					run.ID = message.getDWord64();
					run.elements = message.getDWord();
					run.blockedElements = message.getDWord();
					run.startTime = Time.toDateTime(message.getDWord64());
					run.stopTime = Time.toDateTime(message.getDWord64());
					run.clients = unpackIds(message);
					runsInfo.runs[i] = run;
				}
			}
		}

		private static void packIds(CMessage message, long[] ids)
		{
			if (ids == null)
				ids = new long[0];
			message.addDWord(ids.Length);
			for (int i = 0; i < ids.Length; i++)
				message.addDWord64(ids[i]);
		}

		private static long[] unpackIds(CMessage message)
		{
			long[] ret = new long[message.getDWord()];
			for (int i = 0; i < ret.Length; i++)
				ret[i] = message.getDWord64();
			return ret;
		}

		private static void packStrings(CMessage message, string[] items)
		{
			if (items == null)
				items = new string[0];
			message.addDWord(items.Length);
			for (int i = 0; i < items.Length; i++)
				message.addStringLength(items[i]);
		}

		private static string[] unpackStrings(CMessage message)
		{
			string[] ret = new string[message.getDWord()];
			for (int i = 0; i < ret.Length; i++)
				ret[i] = message.getString(message.getDWord());
			return ret;
		}

		/// <summary>
		/// One request of the given type; the reply is read only when it has the same type.
		/// </summary>
		private class Data_Request : IPackable
		{
			private uint type;
			private Action<CMessage> pack;
			private Action<CMessage> unpack;

			public Data_Request(uint type, Action<CMessage> pack, Action<CMessage> unpack)
			{
				this.type = type;
				this.pack = pack;
				this.unpack = unpack;
			}

			public void PackTo(CMessage message)
			{
				message.Type = type;
				if (pack != null)
					pack(message);
			}

			public void UnPackFrom(CMessage message)
			{
				if (message.Type == type)
					unpack(message);
			}

			public void OnError(Exception ex)
			{
				Logger.DoLog(ex);
			}
		}

		private static void communicate(uint type, Action<CMessage> pack, Action<CMessage> unpack)
		{
			Data_Request data = new Data_Request(type, pack, unpack);
			ServerCommunication.Dispatcher.Communicate(data, data, 0);
		}

		/// <summary>Ids of all auto reports and alerts; empty without an answer.</summary>
		public static long[] GetAutoReports()
		{
			long[] ret = new long[0];
			communicate(GETAUTOREPORTS, null, delegate(CMessage m) { ret = unpackIds(m); });
			return ret;
		}

		/// <summary>The header of a report; reportID is 0 when the query failed.</summary>
		public static BaseInfo QueryBaseInfo(long id)
		{
			BaseInfo ret = new BaseInfo();
			communicate(QUERYBASEINFO, delegate(CMessage m) { m.addDWord64(id); }, delegate(CMessage m)
			{
				BaseInfo read = new BaseInfo();
				read.UnPackFrom(m);
				ret = read;
			});
			return ret;
		}

		public static AutoReportInfo QueryAutoReport(long id)
		{
			AutoReportInfo ret = new AutoReportInfo();
			communicate(QUERYAUTOREPORT, delegate(CMessage m) { m.addDWord64(id); }, delegate(CMessage m)
			{
				if (m.getDWord() == 0)
					return;
				AutoReportInfo read = new AutoReportInfo();
				read.UnPackFrom(m);
				read.valid = true;
				ret = read;
			});
			return ret;
		}

		private static OperationResult operation(uint type, Action<CMessage> pack, long id)
		{
			OperationResult ret = new OperationResult(id);
			communicate(type, pack, ret.UnPackFrom);
			return ret;
		}

		/// <summary>.id is the new report, 0 on failure.</summary>
		public static OperationResult CreateAutoReport(AutoReportInfo info)
		{
			return operation(CREATEAUTOREPORT, info.PackTo, 0);
		}

		/// <summary>.result is 1 on success.</summary>
		public static OperationResult ModifyAutoReport(AutoReportInfo info)
		{
			return operation(MODIFYAUTOREPORT, info.PackTo, info.baseInfo.reportID);
		}

		public static OperationResult DeleteAutoReport(OperationResult req)
		{
			return operation(DELETEAUTOREPORT, req.PackTo, req.id);
		}

		public static OperationResult StartAutoReport(OperationResult req)
		{
			return operation(STARTAUTOREPORT, req.PackTo, req.id);
		}
	}
}
