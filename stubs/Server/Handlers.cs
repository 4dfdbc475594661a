// Stands in for the central server's request handling: the stand-in central server (stubs/Server) answers
// each request of the console from its Store, by the layouts of protocol.md §3.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BrivaNo.Communication;
using BrivaNo.Communication.ServerCommunication;

namespace Server
{
	/// <summary>
	/// One request: q is read, r is filled (its Type is the request's unless the handler sets another).
	/// </summary>
	public class Call
	{
		public Store s;
		public CMessage q, r;
		public long op;
		public long Q() { return q.getDWord64(); }
		public int D() { return q.getDWord(); }
		public string S() { return q.getString(q.getDWord()); }
		public void Q(long v) { r.addDWord64(v); }
		public void D(int v) { r.addDWord(v); }
		public void S(string v) { r.addStringLength(v ?? ""); }
		public void T(object v) { r.addDWord64(Time.toInt64((DateTime)v)); }
		public void Ids(IEnumerable<long> ids) { long[] a = ids.ToArray(); D(a.Length); foreach (long i in a) Q(i); }
		public void Strings(IEnumerable<string> l) { string[] a = l.ToArray(); D(a.Length); foreach (string x in a) S(x); }
		public void Ok(bool ok) { D(ok ? 1 : 0); }
		public void OpenOk(int v) { r.Type = (uint)CMessageDef.OpenOk; D(v); }
	}

	public static class Handlers
	{
		public static Dictionary<uint, Action<Call>> H = new Dictionary<uint, Action<Call>>();
		/// <summary>
		/// Kinds of the Blocker table, as Blockers.Dispatcher.BlockerTypes numbers them, with their update codes.
		/// </summary>
		public const int LogFilter = 0, Filter = 1, SpecialDevice = 2, Printer = 3, Quarantine = 4, RuleGroup = 5;
		static readonly MessageTypes.Updates[] KindCode = { MessageTypes.Updates.LOGFILTER, MessageTypes.Updates.FILTER, MessageTypes.Updates.SPECIALDEVICEFILTER, MessageTypes.Updates.PRINTER_RULE, MessageTypes.Updates.QUARANTINE, MessageTypes.Updates.RULE_GROUP };
		const int Err_Success = (int)ErrorTypes.Err_Success, DB_ExistingBlocker = (int)ErrorTypes.DB_ExistingBlocker;

		static void Add(uint type, Action<Call> h) { H[type] = h; }
		static void Add(CMessageDef type, Action<Call> h) { H[(uint)type] = h; }
		static void Add(Message_TypeIndex type, Action<Call> h) { H[(uint)type] = h; }
		static void Add(MessageType type, Action<Call> h) { H[(uint)type] = h; }

		/// <summary>
		/// The row of a host or a host group (the host setters serve both).
		/// </summary>
		static DataRow Target(Call c, long id) { return c.s.Find("Host", id) ?? c.s.Find("HostGroup", id); }

		static void Touch(Call c, DataRow row, long id)
		{
			c.s.Touch(row.Table.TableName == "Host" ? MessageTypes.Updates.HOST : MessageTypes.Updates.HOSTGROUP, id);
		}

		static void HostGet(uint type, string column)
		{
			Add(type, c => { DataRow h = c.s.Find("Host", c.Q()); if (h != null) c.D((int)h[column]); else c.r.Type = 0; });
		}

		static void HostSet(uint type, string column)
		{
			Add(type, c =>
			{
				long id = c.Q();
				DataRow h = Target(c, id);
				if (h != null)
				{
					h[column] = c.D();
					Touch(c, h, id);
				}
				c.Ok(h != null);
			});
		}

		static void List(Call c, IEnumerable<long> ids)
		{
			long[] a = ids.ToArray();
			if (a.Length == 0)
			{
				c.D(0);
				return;
			}
			c.Q(0);
			foreach (long i in a)
				c.Q(i);
		}

		static void Name(Call c, string table, uint reply)
		{
			DataRow h = c.s.Find(table, c.Q());
			if (h == null)
				return;
			c.r.Type = reply;
			byte[] b = Wire.TextEncoding.GetBytes((string)h["name"]);
			c.r.addRaw(b);
		}

		static IEnumerable<long> Assigned(Call c, int kind, int scope, long target)
		{
			return c.s.Rows("Assign", "target", target).Where(a => (int)a["scope"] == scope).Select(a => (long)a["blocker"]).Where(b => Kind(c, b) == kind);
		}

		static int Kind(Call c, long id)
		{
			DataRow b = c.s.Find("Blocker", id);
			return b == null ? -1 : (int)b["kind"];
		}

		static void TouchScope(Call c, int scope, long target)
		{
			c.s.Touch(scope == 0 ? MessageTypes.Updates.HOST : scope == 1 ? MessageTypes.Updates.HOSTGROUP : MessageTypes.Updates.EVERYHOST, target);
		}

		static void Assign(uint type, int scope, bool add)
		{
			Add(type, c =>
			{
				long target = c.Q(), blocker = c.Q();
				DataRow a = c.s.Rows("Assign", "blocker", blocker).FirstOrDefault(x => (int)x["scope"] == scope && (long)x["target"] == target);
				if (add && a != null || c.s.Find("Blocker", blocker) == null)
				{
					c.D(a != null ? DB_ExistingBlocker : (int)ErrorTypes.DB_TransactionError);
					return;
				}
				if (add)
					c.s["Assign"].Rows.Add(blocker, scope, target);
				else if (a != null)
					a.Delete();
				TouchScope(c, scope, target);
				c.D(Err_Success);
			});
		}

		/// <summary>
		/// The requests every blocker kind has: all ids, and add, remove and list for a host, a
		/// host group and every host.
		/// </summary>
		public static void Kind(int kind, uint all, uint pcAdd, uint pcRemove, uint pcList, uint groupAdd, uint groupRemove, uint groupList, uint allAdd, uint allRemove, uint everyList)
		{
			Add(all, c => c.Ids(c.s.Rows("Blocker", "kind", kind).Select(b => (long)b["id"])));
			Assign(pcAdd, 0, true);
			Assign(pcRemove, 0, false);
			Assign(groupAdd, 1, true);
			Assign(groupRemove, 1, false);
			Assign(allAdd, 2, true);
			Assign(allRemove, 2, false);
			Add(pcList, c => c.Ids(Assigned(c, kind, 0, c.Q())));
			Add(groupList, c => c.Ids(Assigned(c, kind, 1, c.Q())));
			Add(everyList, c => c.Ids(Assigned(c, kind, 2, 0)));
		}

		static bool Delete(Call c, long id)
		{
			DataRow b = c.s.Find("Blocker", id);
			if (b == null)
				return false;
			c.s.Touch(KindCode[(int)b["kind"]], id);
			foreach (DataRow a in c.s.Rows("Assign", "blocker", id))
				TouchScope(c, (int)a["scope"], (long)a["target"]);
			foreach (DataRow m in c.s.Rows("RuleMember", "blocker", id))
				c.s.Touch(MessageTypes.Updates.RULE_GROUP, (long)m["group"]);
			b.Delete();
			foreach (DataRow x in c.s.Rows("Option", "blocker", id).Concat(c.s.Rows("Assign", "blocker", id)).Concat(c.s.Rows("RuleMember", "blocker", id)).Concat(c.s.Rows("RuleMember", "group", id)).ToArray())
				x.Delete();
			foreach (DataRow child in c.s.Rows("Blocker", "parent", id))
				child["parent"] = 0L;
			return true;
		}

		static string Option(Call c, long blocker, string key)
		{
			return Options(c, blocker, key).DefaultIfEmpty("0").First();
		}

		static int OptionInt(Call c, long blocker, string key)
		{
			return int.Parse(Option(c, blocker, key));
		}

		/// <summary>
		/// A blocker kind's own settings: get [Q id] -> fields, set [Q id] fields -> [D 1]; a list
		/// [D n] n x S or Q is kept as rows of one key.
		/// </summary>
		static void Info(uint get, uint set, int kind, Action<Call, long> write, Action<Call, long> read)
		{
			Add(get, c =>
			{
				long id = c.Q();
				if (Kind(c, id) != kind)
				{
					c.r.Type = Protocol.ERR;
					c.D(-1);
					return;
				}
				write(c, id);
			});
			Add(set, c =>
			{
				long id = c.Q();
				if (Kind(c, id) == kind)
				{
					read(c, id);
					c.s.Touch(KindCode[kind], id);
				}
				c.Ok(Kind(c, id) == kind);
			});
		}

		static void ReadList(Call c, long id, string key, bool ids)
		{
			foreach (DataRow o in c.s.Rows("Option", "blocker", id).Where(o => (string)o["key"] == key).ToArray())
				o.Delete();
			int n = c.D();
			for (int i = 0; i < n; i++)
				SetOption(c, id, key, ids ? c.Q().ToString() : c.S(), true);
		}

		static void WriteList(Call c, long id, string key, bool ids)
		{
			string[] l = Options(c, id, key).ToArray();
			c.D(l.Length);
			foreach (string x in l)
				if (ids)
					c.Q(long.Parse(x));
				else
					c.S(x);
		}

		/// <summary>
		/// The add-one-item requests of a kind: [Q id] then a string (or an id) -> [D 1].
		/// </summary>
		static void AddItem(uint type, int kind, string key, bool id, bool list)
		{
			Add(type, c =>
			{
				long b = c.Q();
				string v = id ? c.Q().ToString() : c.S();
				if (Kind(c, b) == kind)
					SetOption(c, b, key, v, list);
				c.Ok(Kind(c, b) == kind);
			});
		}

		/// <summary>
		/// Filters, log filters, device filters, printer rules and quarantines: the request blocks of
		/// Blockers.CBlockerDispatcher and its kinds.
		/// </summary>
		static void Blockers()
		{
			int[] kinds = { LogFilter, Filter, SpecialDevice, Printer, Quarantine };
			uint[] codes = { 0x00FF0C00, 0x00FF0600, 0xFFFF5010, 0xFFFF6010, 0xFFFF0F00 };
			for (int i = 0; i < kinds.Length; i++)
			{
				int kind = kinds[i];
				uint code = codes[i];
				Kind(kind, code + 1, code + 0x10, code + 0x11, code + 0x12, code + 0x20, code + 0x21, code + 0x22, code + 0x30, code + 0x31, code + 0x32);
				Add(code, c => c.Q(Create(c, kind, c.S())));
				Add(code + 2, c => c.Ok(Delete(c, c.Q())));
			}
			foreach (int kind in new[] { LogFilter, Filter })
			{
				uint code = kind == Filter ? 0x00FF0600u : 0x00FF0C00u;
				Info(code + 4, code + 5, kind, (c, id) =>
				{
					DataRow b = c.s.Find("Blocker", id);
					c.S((string)b["name"]);
					c.S((string)b["description"]);
					c.D(OptionInt(c, id, "timevalid"));
					c.Q(long.Parse(Option(c, id, "start")));
					c.Q(long.Parse(Option(c, id, "end")));
					c.D(OptionInt(c, id, "security"));
					foreach (string k in new[] { "user", "process", "path" })
						WriteList(c, id, k, false);
				}, (c, id) =>
				{
					DataRow b = c.s.Find("Blocker", id);
					b["name"] = c.S();
					b["description"] = c.S();
					SetOption(c, id, "timevalid", c.D().ToString(), false);
					SetOption(c, id, "start", c.Q().ToString(), false);
					SetOption(c, id, "end", c.Q().ToString(), false);
					SetOption(c, id, "security", c.D().ToString(), false);
					foreach (string k in new[] { "user", "process", "path" })
						ReadList(c, id, k, false);
				});
			}
			// Device filters: a rule is a device and its new-device action.
			Info(0xFFFF5014, 0xFFFF5015, SpecialDevice, (c, id) =>
			{
				string[] rules = Options(c, id, "device").ToArray();
				c.D(rules.Length);
				foreach (string x in rules)
				{
					c.Q(long.Parse(x.Split(':')[0]));
					c.D(int.Parse(x.Split(':')[1]));
				}
			}, (c, id) =>
			{
				long device = c.Q();
				int action = c.D();
				foreach (DataRow o in c.s.Rows("Option", "blocker", id).Where(o => (string)o["key"] == "device" && ((string)o["value"]).StartsWith(device + ":")).ToArray())
					o.Delete();
				SetOption(c, id, "device", device + ":" + action, true);
			});
			Add(0xFFFF5000, c =>
			{
				long id = c.s.NewId();
				c.s["SpecialDevice"].Rows.Add(id, c.S(), c.S(), c.D());
				c.s.Touch(MessageTypes.Updates.SPECIALDEVICE, id);
				c.Q(id);
			});
			Add(0xFFFF5001, c => c.Ids(c.s.Rows("SpecialDevice").Select(d => (long)d["id"])));
			Add(0xFFFF5002, c =>
			{
				DataRow d = c.s.Find("SpecialDevice", c.Q());
				if (d == null)
				{
					c.r.Type = Protocol.ERR;
					c.D(-1);
					return;
				}
				c.S((string)d["name"]);
				c.S((string)d["description"]);
				c.D((int)d["capability"]);
			});
			// Printer rules and printer targets.
			Info(0xFFFF6014, 0xFFFF6015, Printer, (c, id) =>
			{
				c.D(OptionInt(c, id, "negate"));
				WriteList(c, id, "target", true);
			}, (c, id) => SetOption(c, id, "negate", c.D().ToString(), false));
			Add(0xFFFF6016, c =>
			{
				long id = c.Q();
				bool ok = Kind(c, id) == Printer;
				if (ok)
				{
					ReadList(c, id, "target", true);
					c.s.Touch(KindCode[Printer], id);
				}
				c.Ok(ok);
			});
			Add(0xFFFF6000, c =>
			{
				long id = c.s.NewId();
				c.s["Printer"].Rows.Add(id, c.S(), c.S());
				c.s.Touch(MessageTypes.Updates.PRINTER_RULE_TARGET, id);
				c.Q(id);
			});
			Add(0xFFFF6001, c => c.Ids(c.s.Rows("Printer").Select(d => (long)d["id"])));
			Add(0xFFFF6002, c =>
			{
				DataRow d = c.s.Find("Printer", c.Q());
				if (d == null)
				{
					c.r.Type = Protocol.ERR;
					c.D(-1);
					return;
				}
				c.S((string)d["name"]);
				c.S((string)d["description"]);
			});
			// Quarantines.
			string[] flags = { "exceptions", "copypaste", "dragdrop", "printer", "remoteaccess" };
			Info(0xFFFF0F04, 0xFFFF0F05, Quarantine, (c, id) =>
			{
				c.S(Options(c, id, "path").FirstOrDefault());
				foreach (string f in flags)
					c.D(OptionInt(c, id, f));
				WriteList(c, id, "process", false);
				WriteList(c, id, "user", false);
				WriteList(c, id, "exceptionpath", false);
				WriteList(c, id, "printertarget", true);
			}, (c, id) =>
			{
				foreach (string f in flags)
					SetOption(c, id, f, c.D().ToString(), false);
			});
			AddItem(0xFFFF0F06, Quarantine, "path", false, false);
			AddItem(0xFFFF0F07, Quarantine, "process", false, true);
			AddItem(0xFFFF0F08, Quarantine, "user", false, true);
			AddItem(0xFFFF0F09, Quarantine, "exceptionpath", false, true);
			AddItem(0xFFFF0F0A, Quarantine, "printertarget", true, true);
		}

		public static long Create(Call c, int kind, string name)
		{
			long id = c.s.NewId();
			c.s["Blocker"].Rows.Add(id, kind, name, "", 0L);
			c.s.Touch(KindCode[kind], id);
			return id;
		}

		/// <summary>
		/// Options of a blocker, kept as key/value rows (lists as several rows of one key).
		/// </summary>
		public static IEnumerable<string> Options(Call c, long blocker, string key)
		{
			return c.s.Rows("Option", "blocker", blocker).Where(o => (string)o["key"] == key).Select(o => (string)o["value"]);
		}

		public static void SetOption(Call c, long blocker, string key, string value, bool list)
		{
			if (!list)
				foreach (DataRow o in c.s.Rows("Option", "blocker", blocker).Where(o => (string)o["key"] == key).ToArray())
					o.Delete();
			c.s["Option"].Rows.Add(blocker, key, value);
			int kind = Kind(c, blocker);
			if (kind >= 0)
				c.s.Touch(KindCode[kind], blocker);
		}

		public static byte[] Hash(string password)
		{
			return SHA1.Create().ComputeHash(password.Select(ch => (byte)ch).ToArray());
		}

		public static uint[] Rights(DataRow op)
		{
			return ((string)op["rights"]).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(w => Convert.ToUInt32(w, 16)).ToArray();
		}

		static void Rights(Call c, DataRow op)
		{
			uint[] w = op == null ? new uint[0] : Rights(op);
			c.D(w.Length);
			foreach (uint x in w)
				c.D((int)x);
		}

		static long Licence(Call c, long host)
		{
			DataRow l = c.s.Rows("Licence", "host", host).FirstOrDefault();
			return l == null || host == 0 ? 0 : (long)l["id"];
		}

		static IEnumerable<DataRow> Events(Call c, long host)
		{
			return c.s.Rows("Event", "host", host);
		}

		static Handlers()
		{
			// Update times.
			foreach (MessageTypes.Updates u in Enum.GetValues(typeof(MessageTypes.Updates)))
			{
				MessageTypes.Updates code = u;
				Add(MessageTypes.BuiltUpdateMessage(code), c => c.Q(c.s.Stamp(code, c.Q())));
			}

			// Hosts.
			Add(CCommunicationCommands.GETHOSTLIST, c => List(c, c.s.Rows("Host").Select(h => (long)h["id"])));
			Add(CCommunicationCommands.GETHOSTNAME, c => Name(c, "Host", CCommunicationCommands.GETHOSTNAMEREP));
			HostGet(CCommunicationCommands.GETHOSTACTIVE, "active");
			HostGet(CCommunicationCommands.GETHOSTPRECEDENCE, "precedence");
			HostGet(CCommunicationCommands.GETHOSTINIT, "init");
			HostGet(CCommunicationCommands.GETHOSTDEVICEACTION, "action");
			HostGet(CCommunicationCommands.GETHOSTSERVICE, "armor");
			HostGet(CCommunicationCommands.GETCLIENTMODE, "mode");
			HostGet(0xFFFF0524u, "onlygui");
			Add(CCommunicationCommands.ISHOSTGROUPDBSAVED, c => { DataRow h = c.s.Find("Host", c.Q()); c.Q(h == null ? 0 : (long)h["revision"]); });
			HostSet(CCommunicationCommands.SETHOSTACTIVE, "action");
			HostSet(CCommunicationCommands.SETHOSTSERVICE, "armor");
			HostSet(CCommunicationCommands.SETHOSTINIT, "init");
			HostSet(CCommunicationCommands.SETHOSTPRECEDENCE, "precedence");
			HostSet(CCommunicationCommands.SETCLIENTMODE, "mode");
			Add(CCommunicationCommands.GETDRIVEEX, c =>
			{
				DataRow[] d = c.s.Rows("Device", "host", c.Q()).ToArray();
				c.D(d.Length);
				foreach (DataRow x in d)
				{
					c.S((string)x["mount"]);
					c.S((string)x["fs"]);
					c.S((string)x["label"]);
					foreach (string k in new[] { "type", "state", "flags", "serial", "ext", "locked" })
						c.D((int)x[k]);
					c.r.addRaw(new[] { (byte)((string)x["letter"] + " ")[0] });
				}
			});
			Action<uint, string> device = (type, column) => Add(type, c =>
			{
				long host = c.Q();
				int v = c.D();
				string mount = c.S();
				DataRow d = c.s.Rows("Device", "host", host).FirstOrDefault(x => (string)x["mount"] == mount);
				if (d != null)
				{
					d[column] = v;
					c.s.Touch(MessageTypes.Updates.HOST, host);
				}
				c.Ok(d != null);
			});
			device(CCommunicationCommands.SETDEVICELOCKED, "locked");
			device(0x00FF0D06u, "state");
			Add(0xFFFF0828u, c => { string n = c.S(); DataRow h = c.s.Rows("Host").FirstOrDefault(x => (string)x["name"] == n); c.Q(h == null ? 0 : (long)h["id"]); });

			// Host groups.
			Add(CCommunicationCommands.GETHOSTGROUPLIST, c => List(c, c.s.Rows("HostGroup").Select(h => (long)h["id"])));
			Add(CCommunicationCommands.GETHOSTGROUPNAME, c => Name(c, "HostGroup", CCommunicationCommands.GETHOSTNAMEREP + 1));
			Add(CCommunicationCommands.GETHOSTLISTOFHOSTGROUP, c => List(c, c.s.Rows("Member", "group", c.Q()).Select(m => (long)m["host"])));
			Add(CCommunicationCommands.CREATEHOSTGROUP, c =>
			{
				long id = c.s.NewId();
				c.s["HostGroup"].Rows.Add(id, c.S());
				c.s.Touch(MessageTypes.Updates.HOSTGROUP, id);
				c.Q(id);
			});
			Add(CCommunicationCommands.SETHOSTGROUPNAME, c =>
			{
				long id = c.Q();
				DataRow g = c.s.Find("HostGroup", id);
				if (g != null)
				{
					g["name"] = c.S();
					c.s.Touch(MessageTypes.Updates.HOSTGROUP, id);
				}
				c.Ok(g != null);
			});
			Add(CCommunicationCommands.REMOVEHOSTGROUP, c =>
			{
				long id = c.Q();
				DataRow g = c.s.Find("HostGroup", id);
				if (g != null)
				{
					g.Delete();
					foreach (DataRow m in c.s.Rows("Member", "group", id).Concat(c.s.Rows("Assign", "target", id).Where(a => (int)a["scope"] == 1)).ToArray())
						m.Delete();
					c.s.Touch(MessageTypes.Updates.HOSTGROUP, id);
				}
				c.Ok(g != null);
			});
			Add(CCommunicationCommands.ADDHOSTTOHOSTGROUP, c =>
			{
				long group = c.Q(), host = c.Q();
				if (c.s.Find("HostGroup", group) == null || c.s.Find("Host", host) == null)
				{
					c.D((int)ErrorTypes.DB_TransactionError);
					return;
				}
				if (c.s.Rows("Member", "group", group).Any(m => (long)m["host"] == host))
				{
					c.D(DB_ExistingBlocker);
					return;
				}
				c.s["Member"].Rows.Add(group, host);
				c.s.Touch(MessageTypes.Updates.HOSTGROUP, group);
				c.D(Err_Success);
			});
			Add(CCommunicationCommands.REMOVEHOSTFROMHOSTGROUP, c =>
			{
				long host = c.Q(), group = c.Q();
				DataRow m = c.s.Rows("Member", "group", group).FirstOrDefault(x => (long)x["host"] == host);
				if (m != null)
				{
					m.Delete();
					c.s.Touch(MessageTypes.Updates.HOSTGROUP, group);
				}
				c.Ok(m != null);
			});

			// Blockers by id, whatever their kind; rule groups.
			Add(CMessageDef.FilterName, c => { DataRow b = c.s.Find("Blocker", c.Q()); if (b != null) c.S((string)b["name"]); else c.r.Type = 0; });
			Add(CMessageDef.FilterDescription, c => { DataRow b = c.s.Find("Blocker", c.Q()); if (b != null) c.S((string)b["description"]); else c.r.Type = 0; });
			Action<CMessageDef, string> text = (type, column) => Add(type, c =>
			{
				DataRow b = c.s.Find("Blocker", c.Q());
				if (b != null)
				{
					b[column] = c.S();
					c.s.Touch(KindCode[(int)b["kind"]], (long)b["id"]);
				}
				c.OpenOk(b != null ? 1 : 0);
			});
			text(CMessageDef.FilterNameSet, "name");
			text(CMessageDef.FilterDescriptionSet, "description");
			Add(CMessageDef.FilterDel, c => c.OpenOk(Delete(c, c.Q()) ? 1 : 0));
			Kind(RuleGroup, (uint)CMessageDef.BlockerGetAllIDs, (uint)CMessageDef.PcBlkrAdd, (uint)CMessageDef.PcBlkrRemove, (uint)CMessageDef.PcBlkrListLen,
				(uint)CMessageDef.PcGroupBlkrAdd, (uint)CMessageDef.PcGroupBlkrRemove, (uint)CMessageDef.PcGroupBlkrListLen, (uint)CMessageDef.BlockerAllPcAdd, (uint)CMessageDef.BlockerAllPcRemove, (uint)CMessageDef.BlockerEachPcListLen);
			Add(CMessageDef.CGroupCreate, c => { c.r.Type = (uint)CMessageDef.OpenOk; c.Q(Create(c, RuleGroup, "")); });
			Add(CMessageDef.GroupParent, c =>
			{
				long child = c.Q(), parent = c.Q();
				DataRow b = c.s.Find("Blocker", child);
				if (b != null)
				{
					b["parent"] = parent;
					c.s.Touch(KindCode[(int)b["kind"]], child);
				}
				c.OpenOk(b != null ? 1 : 0);
			});
			Add(CMessageDef.GetGroupParent, c => { DataRow b = c.s.Find("Blocker", c.Q()); c.Q(b == null ? 0 : (long)b["parent"]); });
			Add(CMessageDef.GetGroupBlockers, c => c.Ids(c.s.Rows("RuleMember", "group", c.Q()).Select(m => (long)m["blocker"])));
			Add(CMessageDef.GroupBlkrAdd, c =>
			{
				long group = c.Q(), blocker = c.Q();
				// Group 0 is the console's root: a blocker put there is in no group.
				if (group != 0 && !c.s.Rows("RuleMember", "group", group).Any(m => (long)m["blocker"] == blocker))
					c.s["RuleMember"].Rows.Add(group, blocker);
				c.s.Touch(MessageTypes.Updates.RULE_GROUP, group);
				c.OpenOk(1);
			});
			Add(CMessageDef.GroupBlkrRemove, c =>
			{
				long group = c.Q(), blocker = c.Q();
				DataRow m = c.s.Rows("RuleMember", "group", group).FirstOrDefault(x => (long)x["blocker"] == blocker);
				if (m != null)
					m.Delete();
				// A rule group taken out of its parent goes to the root, as the console moves it there.
				DataRow b = c.s.Find("Blocker", blocker);
				bool nested = group != 0 && b != null && (int)b["kind"] == RuleGroup && (long)b["parent"] == group;
				if (nested)
					b["parent"] = 0L;
				c.s.Touch(MessageTypes.Updates.RULE_GROUP, nested ? blocker : group);
				c.OpenOk(m != null || nested || group == 0 ? 1 : 0);
			});

			Blockers();
			Add(0x00FF0960, c => { c.S(c.s.Get("smtp")); c.D(c.s.GetInt("smtp.port")); });

			// Operators.
			Add(Message_TypeIndex.ReqAuthIDList, c => c.Ids(c.s.Rows("Operator").Select(o => (long)o["id"])));
			Add(Message_TypeIndex.ReqAuthName, c => { DataRow o = c.s.Find("Operator", c.Q()); if (o != null) c.S((string)o["name"]); else c.r.Type = 0; });
			Add(Message_TypeIndex.SetAuthName, c =>
			{
				DataRow o = c.s.Find("Operator", c.Q());
				if (o != null)
				{
					o["name"] = c.S();
					c.s.Touch(MessageTypes.Updates.OPERATOR, (long)o["id"]);
				}
				c.OpenOk(o != null ? 1 : 0);
			});
			Add(Message_TypeIndex.SetAuthPassword, c =>
			{
				DataRow o = c.s.Find("Operator", c.Q());
				byte[] hash = c.q.getRaw(c.D());
				if (o != null)
				{
					o["hash"] = BitConverter.ToString(hash).Replace("-", "").ToLower();
					c.s.Touch(MessageTypes.Updates.OPERATOR, (long)o["id"]);
				}
				c.Ok(o != null);
			});
			Add(Message_TypeIndex.ReqAuthRights, c => Rights(c, c.s.Find("Operator", c.Q())));
			Add(Message_TypeIndex.ReqMe, c => Rights(c, c.s.Find("Operator", c.op)));
			Add(Message_TypeIndex.SetAuthRights, c =>
			{
				DataRow o = c.s.Find("Operator", c.Q());
				int n = c.D();
				string words = string.Join(" ", Enumerable.Range(0, n).Select(i => ((uint)c.D()).ToString("X8")));
				if (o != null)
				{
					o["rights"] = words;
					c.s.Touch(MessageTypes.Updates.OPERATOR, (long)o["id"]);
				}
				c.Ok(o != null);
			});
			Add(Message_TypeIndex.AuthAdd, c =>
			{
				string name = c.S();
				if (name == "" || c.s.Rows("Operator").Any(o => (string)o["name"] == name))
				{
					c.Q(0);
					return;
				}
				long id = c.s.NewId();
				c.s["Operator"].Rows.Add(id, name, "", "", "");
				c.s.Touch(MessageTypes.Updates.OPERATOR, id);
				c.Q(id);
			});
			Add(Message_TypeIndex.DeleteOperator, c =>
			{
				long id = c.Q();
				DataRow o = c.s.Find("Operator", id);
				if (o != null && id != c.op)
				{
					o.Delete();
					c.s.Touch(MessageTypes.Updates.OPERATOR, id);
				}
				c.Ok(o != null && id != c.op);
			});

			// Licences.
			Add(MessageType.CRYPTOKEY_GETLIST, c => c.Ids(c.s.Rows("Licence").Select(l => (long)l["id"])));
			Add(MessageType.AGENT_LICENCECOMMANDS, c =>
			{
				string[] ops = c.s.Rows("Denied").Select(d => (string)d["op"]).ToArray();
				c.D(ops.Length);
				foreach (string op in ops)
					c.D((int)Convert.ToUInt32(op.Replace("0x", ""), 16));
			});
			Add(MessageType.LICENCE_GETHOSTLICENCE, c => c.Q(Licence(c, c.Q())));
			Add(MessageType.LICENCE_GETBLOCKHOSTINFO, c =>
			{
				DataRow l = c.s.Find("Licence", c.Q());
				if (l == null)
				{
					c.D(0);
					return;
				}
				foreach (string k in new[] { "ctype", "host", "ltype", "exptype" })
					c.Q((long)l[k]);
				c.T(l["start"]);
				if ((long)l["exptype"] == (long)MessageTypes.LicenceExpirationTypes.Duration)
					c.Q((long)l["days"]);
				else
					c.T(l["end"]);
			});
			Add(MessageType.LICENCE_GETOWNERINFO, c =>
			{
				foreach (string k in new[] { "company", "address", "contact", "phone", "fax", "email" })
					c.S(c.s.Get("owner." + k));
			});
			Add(MessageType.LICENCE_TRANSFERLICENCE, c =>
			{
				long from = c.Q(), to = c.Q();
				DataRow l = c.s.Rows("Licence", "host", from).FirstOrDefault();
				bool ok = l != null && from != 0 && c.s.Find("Host", to) != null && Licence(c, to) == 0;
				if (ok)
				{
					l["host"] = to;
					c.s.Touch(MessageTypes.Updates.LICENCE, (long)l["id"]);
					c.s.Touch(MessageTypes.Updates.HOST, from);
					c.s.Touch(MessageTypes.Updates.HOST, to);
				}
				c.Ok(ok);
			});
			Add(MessageType.LICENCE_GETLICENCEITEMS, c =>
			{
				for (long t = 0x20F00; t <= 0x20F02; t++)
				{
					DataRow p = c.s.Rows("LicencePool", "ctype", t).FirstOrDefault();
					c.Q(p == null ? 0 : (long)p["total"]);
					c.Q(c.s.Rows("Licence", "ctype", t).Count(l => (long)l["host"] > 0));
				}
			});
			Add(MessageType.LICENCE_ACTIVATEHOST, c =>
			{
				long host = c.Q(), ctype = c.Q(), ltype = c.Q(), exptype = c.Q();
				DateTime start = Time.toDateTime(c.Q());
				long end = c.Q();
				DataRow p = c.s.Rows("LicencePool", "ctype", ctype).FirstOrDefault();
				// A free licence (host -1) of the client type, licence type and start day is given first, else one of the pool.
				DataRow free = c.s.Rows("Licence", "host", -1L).FirstOrDefault(l => (long)l["ctype"] == ctype && (long)l["ltype"] == ltype && ((DateTime)l["start"]).Date == start.Date);
				bool ok = c.s.Find("Host", host) != null && Licence(c, host) == 0 && (free != null || p != null && c.s.Rows("Licence", "ctype", ctype).Count(l => (long)l["host"] > 0) < (long)p["total"]);
				if (ok && free != null)
				{
					free["host"] = host;
					c.s.Touch(MessageTypes.Updates.LICENCE, (long)free["id"]);
					c.s.Touch(MessageTypes.Updates.HOST, host);
				}
				else if (ok)
				{
					bool days = exptype == (long)MessageTypes.LicenceExpirationTypes.Duration;
					long id = c.s.NewId();
					c.s.Touch(MessageTypes.Updates.LICENCE, id);
					c.s["Licence"].Rows.Add(id, host, ctype, ltype, exptype, start, days ? Time.toDateTime(0) : Time.toDateTime(end), days ? end : 0);
					c.s.Touch(MessageTypes.Updates.HOST, host);
				}
				c.Ok(ok);
			});
			Add(MessageType.LICENCE_GETPRODUCTINFO, c =>
			{
				c.S(c.s.Get("product.name"));
				c.S(c.s.Get("product.version"));
				c.S(c.s.Get("product.copyright"));
				c.Q(c.s.GetInt("product.class"));
				c.T(DateTime.TryParse(c.s.Get("product.start"), out DateTime a) ? a : Time.toDateTime(0));
				c.T(DateTime.TryParse(c.s.Get("product.end"), out DateTime b) ? b : Time.toDateTime(0));
			});
			// The stand-in never activates a licence: registration is always refused.
			Add(MessageType.LICENCE_SENDREGISTRATIONINFO, c => { c.r.Type = (uint)MessageType.ACK; c.D(0); c.s.Log('W', "product registration refused"); });
			Add(MessageType.LICENCE_GETRENEWLIST, c =>
			{
				foreach (DataRow x in c.s.Rows("Renew"))
				{
					c.Q((long)x["type"]);
					c.Q((long)x["counter"]);
					c.T(x["start"]);
					c.T(x["end"]);
				}
			});
			Add(MessageType.LICENCE_RENEWHOST, c =>
			{
				long host = c.Q();
				DataRow l = c.s.Rows("Licence", "host", host).FirstOrDefault();
				if (l != null && host != 0)
				{
					l["start"] = Time.toDateTime(c.Q());
					l["end"] = Time.toDateTime(c.Q());
					c.s.Touch(MessageTypes.Updates.LICENCE, (long)l["id"]);
					c.s.Touch(MessageTypes.Updates.HOST, host);
				}
				c.Ok(l != null && host != 0);
			});

			// Archives.
			Add(0xFFFF0E01u, c => c.Ids(c.s.Rows("Archive").Select(a => (long)a["id"])));
			Add(0xFFFF0E02u, c => { DataRow a = c.s.Find("Archive", c.Q()); if (a != null) c.S((string)a["name"]); else c.r.Type = 0; });
			Add(0xFFFF0E03u, c =>
			{
				DataRow a = c.s.Find("Archive", c.Q());
				if (a == null)
				{
					c.r.Type = 0;
					return;
				}
				c.T(a["from"]);
				c.T(a["to"]);
				c.D((int)a["success"]);
				c.D((int)a["elements"]);
				var hosts = c.s.Rows("Event").Where(e => (DateTime)e["time"] >= (DateTime)a["from"] && (DateTime)e["time"] <= (DateTime)a["to"]).GroupBy(e => (long)e["host"]).ToArray();
				c.D(hosts.Length);
				foreach (var h in hosts)
				{
					c.Q(h.Key);
					c.D(h.Count());
				}
				c.S((string)a["name"]);
				c.S((string)a["fullname"]);
			});
			Add(0x00FF0950u, c =>
			{
				long id = c.Q();
				bool ok = id == 0 || c.s.Find("Archive", id) != null;
				if (ok)
				{
					c.s.Set("datasource", id.ToString());
					c.s.Touch(MessageTypes.Updates.ARCHIVE, 0);
				}
				c.Ok(ok);
			});
			Add(0x00FF0931u, c => { c.s.Set("archive.days", c.D().ToString()); c.s.Touch(MessageTypes.Updates.ARCHIVE, 0); c.Ok(true); });
			Add(0x00FF0930u, c => { c.s.Set("archive.bytes", c.D().ToString()); c.s.Touch(MessageTypes.Updates.ARCHIVE, 0); c.Ok(true); });
			Add(0xFF000932u, c => { c.D(c.s.GetInt("archive.days")); c.D(c.s.GetInt("archive.bytes")); });

			// Statistics and pick lists, from the events.
			Add(0xFFFF9000u, c =>
			{
				DataRow[] ev = Events(c, c.Q()).ToArray();
				Func<IEnumerable<DataRow>, object> last = l => l.Select(e => e["time"]).DefaultIfEmpty(Time.toDateTime(0)).Max();
				c.T(last(ev.Where(e => (int)e["result"] == (int)MessageTypes.Result.RESULT_FAULT)));
				c.T(last(ev));
				c.S(ev.Where(e => (int)e["code"] == (int)MessageTypes.Event.EVENT_DEVRELEASE).Select(e => (string)e["newentry"]).LastOrDefault());
				int[] codes = { 1, 32, 16, 4, 8, 2, 256, 2048, 512, 128, 4096, 8192, 64 };
				foreach (TimeSpan span in new[] { TimeSpan.MaxValue, TimeSpan.FromDays(1), TimeSpan.FromHours(1) })
					foreach (bool blocked in new[] { false, true })
					{
						c.D(codes.Length);
						foreach (int code in codes)
							c.D(ev.Count(e => (int)e["code"] == code && (blocked == ((int)e["result"] == (int)MessageTypes.Result.RESULT_FAULT))
								&& (span == TimeSpan.MaxValue || DateTime.Now - (DateTime)e["time"] <= span)));
					}
			});
			Add(0xFFFF9001u, c => c.Strings(Events(c, c.Q()).GroupBy(e => (string)e["newentry"]).Where(g => g.Key != "").OrderByDescending(g => g.Count()).Take(10).Select(g => g.Key)));
			Add(0x00FF0B05u, c => { c.r.Type = 0xFF000B06u; c.Strings(c.s.Rows("Event").Select(e => (string)e["user"]).Where(u => u != "").Distinct()); });
			Add(0x00FF0B0Bu, c => { c.r.Type = 0xFF000B0Cu; c.Strings(c.s.Rows("Event").SelectMany(e => new[] { (string)e["fromprocess"], (string)e["toprocess"] }).Where(u => u != "").Distinct()); });

			// Server log.
			Add(0x00FF0410u, c =>
			{
				long depth = c.Q();
				string[] lines = c.s.Rows("Log").Select(l => (string)l["line"]).ToArray();
				string tail = "\n" + string.Join("\n", lines.Skip(Math.Max(0, lines.Length - (int)Math.Max(0, depth))));
				byte[] b = Wire.TextEncoding.GetBytes(tail);
				c.Q(b.Length);
				c.r.addRaw(b);
			});

			// Auto-install.
			Add(0xFFFF0818u, c => { long id = c.s.NewId(); c.s["Package"].Rows.Add(id, 0, 0L); c.s.Touch(MessageTypes.Updates.UPDATEPACKAGE, id); c.Q(id); });
			Add(0xFFFF0820u, c =>
			{
				long package = c.Q();
				string target = c.S();
				long id = c.s.NewId();
				c.s["Install"].Rows.Add(id, package, target, 0x101, 0xF00, 0);
				c.s.Log('L', "install of package #" + package + " on " + target);
				c.s.Touch(MessageTypes.Updates.GLOBAL, 0);
				c.OpenOk(1);
			});
			Add(0xFFFF0821u, c =>
			{
				DataRow i = c.s.Find("Install", c.Q());
				if (i == null)
				{
					c.r.Type = 0;
					return;
				}
				c.D((int)i["process"]);
				c.D((int)i["status"]);
				c.D((int)i["retry"]);
				c.D(c.s["Log"].Rows.Count);
			});
			Action<uint, bool> install = (type, delete) => Add(type, c =>
			{
				DataRow i = c.s.Find("Install", c.Q());
				if (i != null)
				{
					if (delete)
						i.Delete();
					else
						i["process"] = 0x1FF;
					c.s.Touch(MessageTypes.Updates.GLOBAL, 0);
				}
				c.Ok(i != null);
			});
			install(0xFFFF0822u, false);
			install(0xFFFF0825u, true);
			Add(0xFFFF0823u, c => { string m = c.S(); DataRow i = c.s.Rows("Install").LastOrDefault(x => (string)x["target"] == m); c.Q(i == null ? 0 : (long)i["id"]); });
			Add(0xFFFF0824u, c => { DataRow i = c.s.Find("Install", c.Q()); c.Strings(i == null ? new string[0] : c.s.Rows("Log").Select(l => (string)l["line"]).Where(l => l.Contains(" on " + (string)i["target"]))); });
			Add(0xFFFF0826u, c => c.Ids(c.s.Rows("Install").Select(i => (long)i["id"])));
			Add(0xFFFF0827u, c => { DataRow i = c.s.Find("Install", c.Q()); if (i != null) c.S((string)i["target"]); else c.r.Type = 0; });

			// Auto-update packages and agent versions.
			Add(MessageType.UpdateAddPackage, c => { long id = c.s.NewId(); c.s["Package"].Rows.Add(id, c.D(), c.Q()); c.s.Touch(MessageTypes.Updates.UPDATEPACKAGE, id); c.Q(id); });
			Add(MessageType.UpdateAddComponent, c =>
			{
				long package = c.Q();
				int type = c.D();
				long revision = c.Q();
				string name = c.q.getString((int)c.Q());
				int size = c.D();
				long id = c.s.NewId();
				c.s["Component"].Rows.Add(id, package, type, revision, name, (long)size);
				c.s.Touch(MessageTypes.Updates.UPDATEPACKAGE, package);
				c.Q(id);
			});
			Add(MessageType.UpdatePackageList, c => c.Ids(c.s.Rows("Package").Select(p => (long)p["id"])));
			Add(MessageType.UpdateComponentList, c => c.Ids(c.s.Rows("Component", "package", c.Q()).Select(p => (long)p["id"])));
			Add(MessageType.UpdatePackageInfo, c =>
			{
				long id = c.Q();
				DataRow p = c.s.Find("Package", id);
				if (p == null)
				{
					c.r.Type = 0;
					return;
				}
				c.Q((long)p["revision"]);
				c.Q(c.s.Rows("Component", "package", id).Count());
				c.D((int)p["type"]);
			});
			Add(MessageType.UpdateComponentInfo, c =>
			{
				c.Q();
				DataRow p = c.s.Find("Component", c.Q());
				if (p == null)
				{
					c.r.Type = 0;
					return;
				}
				c.Q((long)p["revision"]);
				c.Q((long)p["size"]);
				c.D((int)p["type"]);
				c.S((string)p["name"]);
			});
			Add(MessageType.SetRevision, c =>
			{
				long host = c.Q(), revision = c.Q();
				DataRow h = c.s.Find("Host", host);
				if (h != null)
				{
					h["revision"] = revision;
					c.s["Version"].Rows.Add(host, revision, DateTime.Now, c.S());
					c.s.Touch(MessageTypes.Updates.HOST, host);
				}
				c.Ok(h != null);
			});
			Add(MessageType.Invariant, c =>
			{
				DataRow[] v = c.s.Rows("Version", "host", c.Q()).ToArray();
				c.D(v.Length);
				foreach (DataRow x in v)
				{
					c.Q((long)x["revision"]);
					c.T(x["time"]);
					c.S((string)x["description"]);
				}
			});
			Add(MessageType.UpdateGetVersionInfosFromName, c => { string n = c.S(); DataRow h = c.s.Rows("Host").FirstOrDefault(x => (string)x["name"] == n); c.Q(h == null ? 0 : (long)h["id"]); });
			AutoReports.Register();
		}
	}
}
