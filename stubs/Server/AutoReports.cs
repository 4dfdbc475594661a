// Stands in for the central server's auto reports and alerts (0xFFFF0710..0718, the layouts written at
// the top of the console's Functions/AutoReport/Dispatcher.cs) and the operators' e-mail addresses
// (ReqAuthEMail, SetAuthEMail): definitions and runs are kept in the Store; a run selects stored events.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BrivaNo.Communication.ServerCommunication;

namespace Server
{
	public static class AutoReports
	{
		const int Report = 2, EventEventMatch = 3, Fault = (int)MessageTypes.Result.RESULT_FAULT;

		/// <summary>
		/// What a stored definition selects: the match of an alert, or the parameters of a report.
		/// </summary>
		class Selection
		{
			public long[] clients;
			public int events, results;
			public string[] paths, processes, users;
			public bool timeValid;
			public DateTime from, to;
		}

		static void Add(uint type, Action<Call> h) { Handlers.H[type] = h; }

		static long[] Ids(CMessage m) { return Enumerable.Range(0, m.getDWord()).Select(i => m.getDWord64()).ToArray(); }
		static string[] Strings(CMessage m) { return Enumerable.Range(0, m.getDWord()).Select(i => m.getString(m.getDWord())).ToArray(); }

		/// <summary>A report time: absolute, or now plus offset seconds.</summary>
		static DateTime When(CMessage m)
		{
			bool absolute = m.getDWord() != 0;
			m.getDWord();
			int offset = m.getDWord();
			DateTime time = Time.toDateTime(m.getDWord64());
			return absolute ? time : DateTime.Now.AddSeconds(offset);
		}

		/// <summary>Reads the stored Schedule Params Post of a definition: what an alert matches, what a report searches.</summary>
		static Selection Read(DataRow report)
		{
			string hex = (string)report["data"];
			CMessage m = new CMessage();
			m.addRaw(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray());
			m.getRaw(4 + 8 + 8 + 4 + 4 + 4 + 4 + 4 + 8);
			Selection match = new Selection { clients = Ids(m), events = m.getDWord(), results = m.getDWord(), paths = Strings(m), processes = Strings(m), users = Strings(m) };
			Selection p = new Selection { clients = Ids(m), events = m.getDWord(), results = m.getDWord() };
			m.getDWord();
			p.timeValid = m.getDWord() != 0;
			p.processes = Strings(m);
			p.paths = Strings(m);
			p.users = Strings(m);
			p.from = When(m);
			p.to = When(m);
			return (int)report["starttype"] == EventEventMatch ? match : p;
		}

		/// <summary>
		/// Whether an event is one a definition selects: host (0 = every host), event and result masks
		/// (0 = all), paths (a report or alert: the start of the old or new entry; an FLT: the whole
		/// entry), processes and users (none = all).
		/// </summary>
		static bool Matches(DataRow report, Selection s, DataRow e)
		{
			bool flt = (int)report["starttype"] != EventEventMatch && (int)report["type"] != Report;
			string[] entries = { (string)e["oldentry"], (string)e["newentry"] };
			return (s.clients.All(c => c == 0) || s.clients.Contains((long)e["host"]))
				&& (flt || s.events == 0 || ((int)e["code"] & s.events) != 0)
				&& (flt || s.results == 0 || ((int)e["result"] & s.results) != 0)
				&& (s.paths.All(p => p == "") || s.paths.Any(p => entries.Any(x => flt ? string.Equals(x, p, StringComparison.OrdinalIgnoreCase) : x != "" && x.StartsWith(p, StringComparison.OrdinalIgnoreCase))))
				&& (flt || s.processes.Length == 0 || s.processes.Any(p => string.Equals(p, (string)e["fromprocess"], StringComparison.OrdinalIgnoreCase) || string.Equals(p, (string)e["toprocess"], StringComparison.OrdinalIgnoreCase)))
				&& (flt || s.users.Length == 0 || s.users.Any(u => string.Equals(u, (string)e["user"], StringComparison.OrdinalIgnoreCase)));
		}

		/// <summary>The events of a run: those its definition selects between the run's from and to.</summary>
		public static DataRow[] Events(Store store, DataRow run)
		{
			DataRow report = store.Find("AutoReport", (long)run["report"]);
			if (report == null)
				return new DataRow[0];
			Selection s = Read(report);
			return store.Rows("Event").Where(e => (DateTime)e["time"] >= (DateTime)run["from"] && (DateTime)e["time"] <= (DateTime)run["to"] && Matches(report, s, e)).ToArray();
		}

		/// <summary>Adds a run of a definition over the given time span.</summary>
		static long AddRun(Store store, DataRow report, DateTime from, DateTime to)
		{
			long id = store.NewId();
			DataRow run = store["Run"].Rows.Add(report["id"], id, 0, 0, DateTime.Now, DateTime.Now, from, to);
			DataRow[] events = Events(store, run);
			run["elements"] = events.Length;
			run["blocked"] = events.Count(e => (int)e["result"] == Fault);
			report["lastrun"] = DateTime.Now;
			store.Touch(MessageTypes.Updates.AUTOREPORT, (long)report["id"]);
			return id;
		}

		/// <summary>
		/// An event added to the store starts a run of every alert it matches.
		/// </summary>
		public static void Trigger(Store store, DataRow e)
		{
			long clock = store.Clock;
			foreach (DataRow alert in store.Rows("AutoReport").Where(a => (int)a["starttype"] == EventEventMatch).ToArray())
				if (Matches(alert, Read(alert), e))
					AddRun(store, alert, (DateTime)e["time"], (DateTime)e["time"]);
			if (store.Clock != clock)
				store.Save();
		}

		/// <summary>Base: [Q id][S name][D type][D start type][D access][D state][T modified][T last run][T created][S owner].</summary>
		static void Base(Call c, DataRow a)
		{
			c.Q((long)a["id"]);
			c.S((string)a["name"]);
			c.D((int)a["type"]);
			c.D((int)a["starttype"]);
			c.D((int)a["access"]);
			c.D((int)a["state"]);
			c.T(a["modified"]);
			c.T(a["lastrun"]);
			c.T(a["created"]);
			c.S((string)a["owner"]);
		}

		/// <summary>
		/// Stores a Body in the row found by its report id: its Base fields the console sets, and the rest
		/// as it came. No row or an empty name is refused.
		/// </summary>
		static bool Keep(Call c, Func<long, DataRow> find, out DataRow a)
		{
			a = find(c.Q());
			string name = c.S();
			int type = c.D(), start = c.D(), access = c.D();
			c.D();
			c.Q();
			c.Q();
			c.Q();
			c.S();
			string data = BitConverter.ToString(c.q.getRaw(c.q.Remaining)).Replace("-", "");
			if (a == null || name == "")
				return false;
			a["name"] = name;
			a["type"] = type;
			a["starttype"] = start;
			a["access"] = access;
			a["data"] = data;
			a["modified"] = DateTime.Now;
			return true;
		}

		static void Result(Call c, bool ok, long id)
		{
			c.D(ok ? 1 : 0);
			c.Q(id);
		}

		public static void Register()
		{
			Add(0xFFFF0710u, c => c.Ids(c.s.Rows("AutoReport").Select(a => (long)a["id"])));
			Add(0xFFFF0711u, c => { DataRow a = c.s.Find("AutoReport", c.Q()); if (a != null) Base(c, a); else c.r.Type = 0; });
			Add(0xFFFF0712u, c =>
			{
				DataRow a = c.s.Find("AutoReport", c.Q());
				c.Ok(a != null);
				if (a == null)
					return;
				Base(c, a);
				string hex = (string)a["data"];
				c.r.addRaw(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray());
				DataRow[] runs = c.s.Rows("Run", "report", (long)a["id"]).ToArray();
				c.D(runs.Length);
				foreach (DataRow run in runs)
				{
					c.Q((long)run["id"]);
					c.D((int)run["elements"]);
					c.D((int)run["blocked"]);
					c.T(run["start"]);
					c.T(run["stop"]);
					c.Ids(Events(c.s, run).Select(e => (long)e["host"]).Distinct());
				}
			});
			Add(0xFFFF0713u, c =>
			{
				long id = c.Q();
				DataRow a = c.s.Find("AutoReport", id);
				if (a != null)
				{
					foreach (DataRow run in c.s.Rows("Run", "report", id).ToArray())
						run.Delete();
					a.Delete();
					c.s.Touch(MessageTypes.Updates.AUTOREPORT, id);
				}
				Result(c, a != null, id);
			});
			// A run: a report over its time span (all times when that is off), an FLT over all times,
			// an alert over the events up to now.
			Add(0xFFFF0715u, c =>
			{
				long id = c.Q();
				DataRow a = c.s.Find("AutoReport", id);
				if (a != null)
				{
					Selection s = Read(a);
					bool span = (int)a["type"] == Report && s.timeValid;
					AddRun(c.s, a, span ? s.from : Time.toDateTime(0), span ? s.to : DateTime.Now);
				}
				Result(c, a != null, id);
			});
			Add(0xFFFF0717u, c =>
			{
				DataRow a;
				long id = c.s.NewId();
				bool ok = Keep(c, x => c.s["AutoReport"].NewRow(), out a);
				if (ok)
				{
					DataRow op = c.s.Find("Operator", c.op);
					a["id"] = id;
					a["created"] = DateTime.Now;
					a["owner"] = op == null ? "" : (string)op["name"];
					c.s["AutoReport"].Rows.Add(a);
					c.s.Touch(MessageTypes.Updates.AUTOREPORT, id);
				}
				Result(c, ok, ok ? id : 0);
			});
			Add(0xFFFF0718u, c =>
			{
				long id = 0;
				DataRow a;
				bool ok = Keep(c, x => c.s.Find("AutoReport", id = x), out a);
				if (ok)
					c.s.Touch(MessageTypes.Updates.AUTOREPORT, id);
				Result(c, ok, id);
			});

			// Operators' e-mail addresses.
			Add((uint)Message_TypeIndex.ReqAuthEMail, c => { DataRow o = c.s.Find("Operator", c.Q()); if (o != null) c.S((string)o["email"]); else c.r.Type = 0; });
			Add((uint)Message_TypeIndex.SetAuthEMail, c =>
			{
				DataRow o = c.s.Find("Operator", c.Q());
				if (o != null)
				{
					o["email"] = c.S();
					c.s.Touch(MessageTypes.Updates.OPERATOR, (long)o["id"]);
				}
				c.Ok(o != null);
			});
		}
	}
}
