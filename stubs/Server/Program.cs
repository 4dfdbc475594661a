// Stands in for the central server that the console administers (it commands the security agents on
// the hosts): a console program listening on 127.0.0.1:<port>, keeping its state in a data file.
// Usage: Server.exe <port> <datafile>
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using BrivaNo.Communication.ServerCommunication;

namespace Server
{
	public class Program
	{
		/// <summary>
		/// An open stream: the session it belongs to, its kind (the start message's type) and its connection.
		/// </summary>
		class Sink
		{
			public long session;
			public uint kind;
			public Stream stream;
			public TcpClient client;
		}

		static Store store;
		static Dictionary<long, long> sessions = new Dictionary<long, long>();
		static List<Sink> sinks = new List<Sink>();
		static Dictionary<uint, string> names = new Dictionary<uint, string>();
		static Random random = new Random();
		/// <summary>Report (0x00FF0701), FLT (0x00FF0B01), network-folder FLT and auto-report run requests.</summary>
		public const uint REPORT = 0x00FF0701, FLT = 0x00FF0B01, FLT_FOLDER = 0x00FF0B09, AUTOREPORT_RUN = 0xFFFF0714;

		public static int Main(string[] args)
		{
			int port;
			if (args.Length != 2 || !int.TryParse(args[0], out port))
			{
				Console.Error.WriteLine("Usage: Server.exe <port> <datafile>");
				return 2;
			}
			store = new Store(args[1]);
			store.EventAdded += e => Send(Protocol.MONITOR_START, null, Event(e));
			store.EventAdded += e => AutoReports.Trigger(store, e);
			store.LineAdded += l => { CMessage m = new CMessage(Protocol.CONSOLE_LINE); m.addStringLength(l); Send(Protocol.CONSOLE_START, null, m); };
			foreach (Type t in new[] { typeof(Protocol), typeof(CCommunicationCommands), typeof(CMessageDef), typeof(Message_TypeIndex), typeof(MessageType) })
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(uint) || f.FieldType.IsEnum))
					names[Convert.ToUInt32(f.GetValue(null))] = f.Name;
			foreach (MessageTypes.Updates u in Enum.GetValues(typeof(MessageTypes.Updates)))
				names[MessageTypes.BuiltUpdateMessage(u)] = "UPDATETIME_" + u;
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			new Thread(() => { while (true) { Thread.Sleep(1000); try { store.CheckFile(); } catch (Exception ex) { Console.Error.WriteLine(ex.Message); } } }) { IsBackground = true }.Start();
			Console.WriteLine("Listening on 127.0.0.1:" + port + ", data file " + Path.GetFullPath(args[1]));
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}

		/// <summary>
		/// One connection: LOGIN or ATTACH first, then requests, each answered by one reply, or one stream
		/// start, after which the server only sends.
		/// </summary>
		static void Serve(TcpClient client)
		{
			long session = 0, op = 0;
			try
			{
				client.NoDelay = true;
				Stream stream = client.GetStream();
				while (true)
				{
					CMessage q = CMessage.ReadFrom(stream);
					CMessage r = new CMessage(q.Type);
					lock (store.Lock)
					{
						if (q.Type == Protocol.LOGIN)
							Login(q, r, ref session, ref op);
						else if (q.Type == Protocol.ATTACH)
						{
							session = q.getDWord64();
							if (!sessions.TryGetValue(session, out op))
								session = 0;
							r.addDWord(session != 0 ? 1 : 0);
						}
						else if (session == 0)
						{
							r.Type = Protocol.ERR;
							r.addDWord(-1);
						}
						else if (q.Type == Protocol.MONITOR_START || q.Type == Protocol.CONSOLE_START)
						{
							Line(q, op);
							Sink sink = new Sink { session = session, kind = q.Type, stream = stream, client = client };
							sinks.Add(sink);
							if (q.Type == Protocol.MONITOR_START)
							{
								CMessage status = new CMessage(Protocol.MONITOR_STATUS);
								status.addDWord(1);
								status.WriteTo(stream);
							}
							r = null;
						}
						else if (q.Type == REPORT || q.Type == FLT || q.Type == FLT_FOLDER || q.Type == AUTOREPORT_RUN)
						{
							Line(q, op);
							Report(q, stream);
							return;
						}
						else
							Handle(q, r, op, session);
					}
					if (r == null)
					{
						// A monitor or console stream: wait till the console closes it.
						stream.ReadTimeout = Timeout.Infinite;
						while (stream.ReadByte() >= 0)
						{
						}
						return;
					}
					r.WriteTo(stream);
				}
			}
			catch (Exception ex)
			{
				if (!(ex is IOException))
					Console.Error.WriteLine(ex);
			}
			finally
			{
				lock (store.Lock)
					sinks.RemoveAll(s => s.client == client);
				client.Close();
			}
		}

		/// <summary>
		/// [S user][D 20][SHA-1 of the password's low bytes] -> LOGIN: [D LoginResult][Q session][D n] n x D rights.
		/// </summary>
		static void Login(CMessage q, CMessage r, ref long session, ref long op)
		{
			string user = q.getString(q.getDWord());
			string hash = BitConverter.ToString(q.getRaw(q.getDWord())).Replace("-", "").ToLower();
			DataRow o = store.Rows("Operator").FirstOrDefault(x => (string)x["name"] == user);
			if (o == null || ((string)o["hash"]).ToLower() != hash)
			{
				r.addDWord((int)LoginResult.BadCredentials);
				store.Log('U', "login refused: " + user);
				return;
			}
			uint[] rights = Handlers.Rights(o);
			if (rights.All(w => w == 0))
			{
				r.addDWord((int)LoginResult.Denied);
				store.Log('U', "login denied, no rights: " + user);
				return;
			}
			op = (long)o["id"];
			do
				session = ((long)random.Next() << 31) | (long)random.Next();
			while (session == 0 || sessions.ContainsKey(session));
			sessions[session] = op;
			r.addDWord((int)LoginResult.Success);
			r.addDWord64(session);
			r.addDWord(rights.Length);
			foreach (uint w in rights)
				r.addDWord((int)w);
			// A new login reads the real-time logs, as the console shows.
			store.Set("datasource", "0");
			store.Log('A', "login: " + user);
		}

		/// <summary>
		/// A request on a logged-in connection; the data file is written when the request changed something.
		/// </summary>
		static void Handle(CMessage q, CMessage r, long op, long session)
		{
			long clock = store.Clock;
			Line(q, op);
			Action<Call> h;
			bool denied = store.Rows("Denied").Any(d => Convert.ToUInt32(((string)d["op"]).Replace("0x", ""), 16) == q.Type);
			if (q.Type == Protocol.MONITOR_STOP || q.Type == Protocol.CONSOLE_STOP)
			{
				uint kind = q.Type == Protocol.MONITOR_STOP ? Protocol.MONITOR_START : Protocol.CONSOLE_START;
				foreach (Sink s in sinks.Where(x => x.session == session && x.kind == kind).ToArray())
				{
					if (kind == Protocol.MONITOR_START)
						Write(s, Status(0));
					s.client.Close();
					sinks.Remove(s);
				}
				r.addDWord(1);
			}
			else if (denied || !Handlers.H.TryGetValue(q.Type, out h))
			{
				r.Type = Protocol.ERR;
				r.addDWord(-1);
			}
			else
			{
				try
				{
					h(new Call { s = store, q = q, r = r, op = op });
				}
				catch (Exception ex)
				{
					r.Type = Protocol.ERR;
					r.clean();
					r.addDWord(-1);
					store.Log('E', Name(q.Type) + ": " + ex.Message);
				}
			}
			if (store.Clock != clock)
			{
				store.Save();
			}
		}

		static CMessage Status(int v)
		{
			CMessage m = new CMessage(Protocol.MONITOR_STATUS);
			m.addDWord(v);
			return m;
		}

		static string Name(uint type)
		{
			string n;
			return names.TryGetValue(type, out n) ? n : "0x" + type.ToString("X8");
		}

		/// <summary>
		/// The server log line of a handled request (it also goes to the console streams).
		/// </summary>
		static void Line(CMessage q, long op)
		{
			DataRow o = store.Find("Operator", op);
			store.Log('I', Name(q.Type) + " by " + (o == null ? "?" : (string)o["name"]));
		}

		/// <summary>
		/// Sends a message to every open stream of a kind (of one session, when given).
		/// </summary>
		static void Send(uint kind, long? session, CMessage m)
		{
			foreach (Sink s in sinks.Where(x => x.kind == kind && (session == null || x.session == session)).ToArray())
				Write(s, m);
		}

		static void Write(Sink s, CMessage m)
		{
			try
			{
				s.stream.WriteTimeout = 5000;
				m.WriteTo(s.stream);
			}
			catch (Exception)
			{
				sinks.Remove(s);
				s.client.Close();
			}
		}

		/// <summary>
		/// A monitor event: Type = event code; T time, Q host, S user, S from process, D pid, S to process,
		/// D pid, S old entry, S new entry, S description, Q description id, D result.
		/// </summary>
		static CMessage Event(DataRow e)
		{
			CMessage m = new CMessage((uint)(int)e["code"]);
			m.addDWord64(Time.toInt64((DateTime)e["time"]));
			m.addDWord64((long)e["host"]);
			m.addStringLength((string)e["user"]);
			m.addStringLength((string)e["fromprocess"]);
			m.addDWord((int)e["frompid"]);
			m.addStringLength((string)e["toprocess"]);
			m.addDWord((int)e["topid"]);
			m.addStringLength((string)e["oldentry"]);
			m.addStringLength((string)e["newentry"]);
			m.addStringLength((string)e["description"]);
			m.addDWord64((long)e["descriptionid"]);
			m.addDWord((int)e["result"]);
			return m;
		}

		/// <summary>
		/// Answers a report or FLT request with the stored events it selects: REPORT_BEGIN, REPORT_PROGRESS,
		/// one data block (Type 0x700), REPORT_END.
		/// REPORT:   [T from][T to][Q host, 0 = all][S path prefix, "" = all][D event mask, 0 = all]
		/// FLT:      [D FLT_TYPES][T time][Q host][S path]: the events of that path (old or new entry);
		///           FromTime (0) only those at or after the time.
		/// FLT_FOLDER: [T time][S folder]: the events at or after the time under the folder.
		/// AUTOREPORT_RUN: [Q auto report][Q run]: the events the run selected (AutoReports.Events).
		/// </summary>
		static void Report(CMessage q, Stream stream)
		{
			DateTime from = DateTime.MinValue, to = DateTime.MaxValue;
			long host = 0;
			string path = "";
			int mask = 0;
			bool exact = false;
			DataRow run = null;
			if (q.Type == REPORT)
			{
				from = Time.toDateTime(q.getDWord64());
				to = Time.toDateTime(q.getDWord64());
				host = q.getDWord64();
				path = q.getString(q.getDWord());
				mask = q.getDWord();
				// After Change Source, a report reads the archive: only the events of its time.
				DataRow archive = store.Find("Archive", store.GetInt("datasource"));
				if (archive != null)
				{
					from = new DateTime(Math.Max(from.Ticks, ((DateTime)archive["from"]).Ticks));
					to = new DateTime(Math.Min(to.Ticks, ((DateTime)archive["to"]).Ticks));
				}
			}
			else if (q.Type == FLT)
			{
				int type = q.getDWord();
				DateTime time = Time.toDateTime(q.getDWord64());
				if (type == 0)
					from = time;
				host = q.getDWord64();
				path = q.getString(q.getDWord());
				exact = true;
			}
			else if (q.Type == FLT_FOLDER)
			{
				from = Time.toDateTime(q.getDWord64());
				path = q.getString(q.getDWord());
			}
			else
			{
				q.getDWord64();
				run = store.Rows("Run", "id", q.getDWord64()).FirstOrDefault();
				to = from;
			}
			DataRow[] events = run != null ? AutoReports.Events(store, run) : store.Rows("Event").Where(e => (DateTime)e["time"] >= from && (DateTime)e["time"] <= to
				&& (host == 0 || (long)e["host"] == host) && (mask == 0 || ((int)e["code"] & mask) != 0)
				&& (path == "" || new[] { (string)e["oldentry"], (string)e["newentry"] }.Any(p => exact ? string.Equals(p, path, StringComparison.OrdinalIgnoreCase) : p.StartsWith(path, StringComparison.OrdinalIgnoreCase)))).ToArray();
			new CMessage(Protocol.REPORT_BEGIN).WriteTo(stream);
			CMessage progress = new CMessage(Protocol.REPORT_PROGRESS);
			progress.addDWord(events.Length);
			progress.addDWord(events.Length);
			progress.WriteTo(stream);
			Block(events).WriteTo(stream);
			new CMessage(Protocol.REPORT_END).WriteTo(stream);
		}

		/// <summary>
		/// A report data block (protocol.md §3.5). Every string is in every container at one index, index 0
		/// being ""; an entry's whole path is its path string and its file string is "".
		/// </summary>
		static CMessage Block(DataRow[] events)
		{
			List<string> strings = new List<string> { "" };
			Func<object, int> index = o =>
			{
				int i = strings.IndexOf((string)o);
				if (i < 0)
				{
					strings.Add((string)o);
					i = strings.Count - 1;
				}
				return i;
			};
			CMessage m = new CMessage(Protocol.REPORT_DATA);
			m.addDWord(events.Length);
			foreach (DataRow e in events)
			{
				m.addDWord64(Time.toInt64((DateTime)e["time"]));
				m.addDWord64((long)e["host"]);
				m.addDWord(index(e["user"]));
				m.addDWord(index(e["fromprocess"]));
				m.addDWord((int)e["frompid"]);
				m.addDWord(index(e["toprocess"]));
				m.addDWord((int)e["topid"]);
				m.addDWord(index(e["oldentry"]));
				m.addDWord(0);
				m.addDWord(index(e["newentry"]));
				m.addDWord(0);
				m.addDWord(index(e["description"]));
				m.addDWord64((long)e["descriptionid"]);
				m.addDWord((int)e["code"]);
				m.addDWord((int)e["result"]);
				m.addDWord(-1);
			}
			byte[][] bytes = strings.Select(s => Wire.TextEncoding.GetBytes(s)).ToArray();
			m.addDWord(strings.Count);
			for (int i = 0; i < strings.Count; i++)
				m.addDWord(i);
			for (int i = 0; i < strings.Count; i++)
				m.addDWord(0x1F);
			foreach (byte[] b in bytes)
				m.addDWord(b.Length);
			foreach (byte[] b in bytes)
				m.addRaw(b);
			return m;
		}
	}
}
