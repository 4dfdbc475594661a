using System;

namespace BrivaNo.Communication.ServerCommunication
{
	// Operation codes. Literal codes of the call sites keep their values; the symbolic ones take
	// values of the same families (0x00FFggnn, 0xFFFFggnn requests, 0xFF00ggnn replies; gg = area),
	// the gated operations taking the values of the rights table in Authentication.cs.

	/// <summary>
	/// The session and stream messages of this layer.
	/// </summary>
	public class Protocol
	{
		/// <summary>[S user][D 20][SHA-1] -> LOGIN: [D LoginResult][Q session][D n] n x D rights.</summary>
		public const uint LOGIN = 0xFFFF0100;
		/// <summary>First message of a further connection: [Q session] -> ATTACH: [D 1 = ok].</summary>
		public const uint ATTACH = 0xFFFF0101;
		/// <summary>Monitor stream start (no payload) and stop (on the control connection).</summary>
		public const uint MONITOR_START = 0x00FF0401;
		public const uint MONITOR_STOP = 0x00FF0402;
		/// <summary>Server to monitor: [D 1 = keep going, other = stop].</summary>
		public const uint MONITOR_STATUS = 0xA00;
		/// <summary>Live server console stream start and stop.</summary>
		public const uint CONSOLE_START = 0x00FF0910;
		public const uint CONSOLE_STOP = 0x00FF0911;
		/// <summary>Server to console stream: [S line].</summary>
		public const uint CONSOLE_LINE = 0xFF000912;
		/// <summary>Report stream: BEGIN (no payload), PROGRESS [D done][D total], DATA blocks, END.</summary>
		public const uint REPORT_BEGIN = 0xFF000701;
		public const uint REPORT_PROGRESS = 0xFF000702;
		public const uint REPORT_DATA = 0x700;
		public const uint REPORT_END = 0xFF000703;
		/// <summary>Reply to an unknown or refused request: [D code].</summary>
		public const uint ERR = 0xFF00FFFF;
	}

	public enum LoginResult : int
	{
		/// <summary>No reply: no server, or the connection failed.</summary>
		NoConnection = 0,
		Success = 1,
		/// <summary>Unknown user or wrong password.</summary>
		BadCredentials = 2,
		/// <summary>The account may not log in (no rights or disabled).</summary>
		Denied = 3
	}

	public class MessageTypes
	{
		public enum Updates
		{
			GLOBAL = 0,
			HOST,
			HOSTGROUP,
			EVERYHOST,
			FILTER,
			LOGFILTER,
			SPECIALDEVICEFILTER,
			SPECIALDEVICE,
			QUARANTINE,
			PRINTER_RULE,
			PRINTER_RULE_TARGET,
			RULE_GROUP,
			AUTOREPORT,
			UPDATEPACKAGE,
			HOSTSTATISTICS,
			LICENCE,
			ARCHIVE,
			OPERATOR
		}

		/// <summary>
		/// The "update time" query of an update code: [Q id] -> [Q time].
		/// </summary>
		public static uint BuiltUpdateMessage(Updates code)
		{
			return 0xFFFF0300+(uint)code;
		}

		/// <summary>Monitor event codes, also the Type of a monitor event message.</summary>
		public enum Event : int
		{
			EVENT_CREATE = 1,
			EVENT_DELETE = 2,
			EVENT_COPY = 4,
			EVENT_MOVE = 8,
			EVENT_MODIFY = 16,
			EVENT_READ = 32,
			EVENT_SYSTEM = 64,
			EVENT_PRINT = 128,
			EVENT_EXEC = 256,
			EVENT_COPYPASTE = 512,
			EVENT_ALERT = 1024,
			EVENT_PROCESS_END = 2048,
			EVENT_DEVRELEASE = 4096,
			EVENT_DEVDETACH = 8192,
			EVENT_DIRECTORY = 16384,
			EVENT_COPYSOURCE = 32768,
			EVENT_COPYDESTINATION = 65536,
			EVENT_MOVESOURCE = 131072,
			EVENT_MOVEDESTINATION = 262144
		}

		/// <summary>Event results; bits, as auto reports keep them as a mask.</summary>
		public enum Result : int
		{
			RESULT_OK = 1,
			RESULT_FAULT = 2,
			RESULT_ERROR = 4,
			RESULT_INACTIVE = 8,
			RESULT_RECONNECTION = 16,
			RESULT_LOSTCONNECTION = 32,
			RESULT_LOGIN = 64,
			RESULT_LOGOUT = 128,
			RESULT_POWERON = 256,
			RESULT_POWEROFF = 512,
			RESULT_ALERT = 1024
		}

		public enum ClientTypes : int
		{
			ClientAgent = 0x20F00,
			ClusterAgent = 0x20F01,
			ServerAgent = 0x20F02
		}

		/// <summary>0 names no licence type, as it names no client type.</summary>
		public enum LicenceTypes : int
		{
			Full = 1,
			Remain = 2
		}

		/// <summary>Date: the second time is the end; Duration: it is a day count.</summary>
		public enum LicenceExpirationTypes : int
		{
			Date = 0,
			Duration = 1
		}

		/// <summary>Rows of a type at or above EOSCCSERVER came from the server.</summary>
		public enum Header : short
		{
			EOSCCSERVER = 0
		}

		/// <summary>Indexes into Blockers.Dispatcher.Discpatchers.</summary>
		public enum DispatchIndex : int
		{
			SPECIAL_DEVICE = 2,
			RULEGROUP = 5
		}
	}

	/// <summary>
	/// Hosts and host groups.
	/// </summary>
	public class CCommunicationCommands
	{
		public const int MSGMINSIZE = Wire.HeaderSize;

		public const uint GETHOSTLIST = 0xFFFF0501;
		public const uint GETHOSTNAME = 0xFFFF0502;
		/// <summary>Reply of GETHOSTNAME; GETHOSTNAMEREP+1 is the reply of GETHOSTGROUPNAME.</summary>
		public const uint GETHOSTNAMEREP = 0xFF000502;
		public const uint GETHOSTACTIVE = 0xFFFF0510;
		public const uint GETHOSTPRECEDENCE = 0xFFFF0511;
		public const uint GETHOSTINIT = 0xFFFF0512;
		public const uint GETHOSTDEVICEACTION = 0xFFFF0513;
		public const uint GETHOSTSERVICE = 0xFFFF0514;
		public const uint GETCLIENTMODE = 0xFFFF0515;
		/// <summary>Returns the host's agent revision.</summary>
		public const uint ISHOSTGROUPDBSAVED = 0xFFFF0516;
		/// <summary>Sets the new-device action.</summary>
		public const uint SETHOSTACTIVE = 0x00FF0504;
		public const uint SETHOSTSERVICE = 0x00FF0505;
		public const uint SETHOSTINIT = 0x00FF0509;
		public const uint SETHOSTPRECEDENCE = 0x00FF050A;
		public const uint SETCLIENTMODE = 0xFFFF0534;
		public const uint SETHOSTGROUPNAME = 0x00FF0508;
		public const uint CREATEHOSTGROUP = 0xFFFF0519;
		public const uint REMOVEHOSTGROUP = 0xFFFF051E;
		public const uint ADDHOSTTOHOSTGROUP = 0xFFFF0547;
		public const uint REMOVEHOSTFROMHOSTGROUP = 0xFFFF0548;
		public const uint GETHOSTGROUPLIST = 0xFFFF0540;
		public const uint GETHOSTGROUPNAME = 0xFFFF0541;
		public const uint GETHOSTLISTOFHOSTGROUP = 0xFFFF0542;
		public const uint GETDRIVEEX = 0xFFFF0D09;
		public const uint SETDEVICELOCKED = 0x00FF0D08;
	}

	/// <summary>
	/// Rule groups (Rules rights, 0xFFFF70nn); OpenOk is the common "done" reply.
	/// </summary>
	public enum CMessageDef : uint
	{
		OpenOk = 0xFF00FF01,
		CGroupCreate = 0xFFFF7000,
		FilterNameSet = 0xFFFF7001,
		FilterDescriptionSet = 0xFFFF7003,
		FilterDel = 0xFFFF7004,
		GroupParent = 0xFFFF7005,
		GroupBlkrAdd = 0xFFFF700E,
		GroupBlkrRemove = 0xFFFF7014,
		PcBlkrAdd = 0xFFFF7010,
		PcBlkrRemove = 0xFFFF7011,
		PcBlkrListLen = 0xFFFF7012,
		PcGroupBlkrAdd = 0xFFFF7020,
		PcGroupBlkrRemove = 0xFFFF7021,
		PcGroupBlkrListLen = 0xFFFF7022,
		BlockerAllPcAdd = 0xFFFF7030,
		BlockerAllPcRemove = 0xFFFF7031,
		BlockerEachPcListLen = 0xFFFF7032,
		BlockerGetAllIDs = 0xFFFF7050,
		FilterName = 0xFFFF7051,
		FilterDescription = 0xFFFF7052,
		GetGroupParent = 0xFFFF7053,
		GetGroupBlockers = 0xFFFF7054
	}

	/// <summary>
	/// Operators (Operators rights, 0xFFFF20nn).
	/// </summary>
	public enum Message_TypeIndex : uint
	{
		ReqAuthName = 0xFFFF2001,
		ReqAuthIDList = 0xFFFF2002,
		SetAuthName = 0xFFFF2003,
		SetAuthPassword = 0xFFFF2004,
		SetAuthRights = 0xFFFF2005,
		ReqAuthRights = 0xFFFF2006,
		AuthAdd = 0xFFFF2007,
		DeleteOperator = 0xFFFF2008,
		/// <summary>The logged-in operator's own rights.</summary>
		ReqMe = 0xFFFF2010,
		/// <summary>[Q id] -> same: [S email].</summary>
		ReqAuthEMail = 0xFFFF2011,
		/// <summary>[Q id][S email] -> same: [D result].</summary>
		SetAuthEMail = 0xFFFF2012
	}

	/// <summary>
	/// Licences (Center rights, 0xFFFFA0nn) and agent updates (0xFFFF083n).
	/// </summary>
	public enum MessageType : uint
	{
		ACK = 0xFF00FF02,
		CRYPTOKEY_GETLIST = 0xFFFFA000,
		LICENCE_ACTIVATEHOST = 0xFFFFA001,
		LICENCE_TRANSFERLICENCE = 0xFFFFA002,
		LICENCE_RENEWHOST = 0xFFFFA003,
		LICENCE_SENDREGISTRATIONINFO = 0xFFFFA004,
		LICENCE_GETRENEWLIST = 0xFFFFA005,
		LICENCE_GETLICENCEITEMS = 0xFFFFA006,
		LICENCE_GETBLOCKHOSTINFO = 0xFFFFA007,
		LICENCE_GETHOSTLICENCE = 0xFFFFA008,
		LICENCE_GETOWNERINFO = 0xFFFFA009,
		LICENCE_GETPRODUCTINFO = 0xFFFFA010,
		AGENT_LICENCECOMMANDS = 0xFFFFA011,
		UpdatePackageList = 0xFFFF0830,
		UpdatePackageInfo = 0xFFFF0831,
		UpdateComponentList = 0xFFFF0832,
		UpdateComponentInfo = 0xFFFF0833,
		UpdateAddPackage = 0xFFFF0834,
		UpdateAddComponent = 0xFFFF0835,
		SetRevision = 0xFFFF0836,
		/// <summary>A host's agent version history; the reply has the same type.</summary>
		Invariant = 0xFFFF0837,
		UpdateGetVersionInfosFromName = 0xFFFF0838
	}

	/// <summary>
	/// Times on the wire: Unix seconds (UTC); a DateTime of the program is local time.
	/// </summary>
	public class Time
	{
		private static readonly DateTime epoch = new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc);

		public static DateTime toDateTime(long time)
		{
			return epoch.AddSeconds(time).ToLocalTime();
		}

		public static long toInt64(DateTime time)
		{
			return (long)Math.Floor((time.ToUniversalTime()-epoch).TotalSeconds);
		}
	}

	/// <summary>
	/// Receives the messages of a monitor stream; returning true ends the stream.
	/// </summary>
	public interface iMonitor
	{
		bool HandleMessage(CMessage message);
	}

	/// <summary>
	/// Receives a report stream: OnLoadStart, LoadPercentChange for progress, HandleMessage for each data block.
	/// </summary>
	public interface iReportHandler
	{
		void HandleMessage(CMessage message);
		void LoadPercentChange(int newValue,int maxValue);
		void OnLoadStart();
	}
}

namespace BrivaNo.Communication.ServerCommunication.TCPQueries
{
	public class Sorter
	{
		/// <summary>
		/// Sorts items ascending by their ID field or property (a number).
		/// </summary>
		public static void Sort<T>(T[] items)
		{
			System.Reflection.FieldInfo field = typeof(T).GetField("ID");
			System.Reflection.PropertyInfo property = typeof(T).GetProperty("ID");
			Array.Sort(items,delegate(T a,T b)
			{
				object x = field!=null?field.GetValue(a):property.GetValue(a,null);
				object y = field!=null?field.GetValue(b):property.GetValue(b,null);
				return Convert.ToInt64(x).CompareTo(Convert.ToInt64(y));
			});
		}
	}
}
